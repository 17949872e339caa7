/*
 * Defines the plugin's exported metadata: a static GetMetadata that returns a record of name,
 * version, authors, description and dependencies.
 */
namespace PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0
{
    public interface IMetadataExports
    {
        static abstract PluginMetadata GetMetadata();
        
        /// <summary>
        /// Plain data record; the lists are held by reference, so changing a list after
        /// construction changes the metadata it belongs to.
        /// </summary>
        public struct PluginMetadata
        {
            public string name;
            public string version;
            public System.Collections.Generic.List<string> authors;
            public string description;
            public System.Collections.Generic.List<string> dependencies;
            public PluginMetadata(string name, string version, System.Collections.Generic.List<string> authors, string description, System.Collections.Generic.List<string> dependencies)
            {
                this.name = name;
                this.version = version;
                this.authors = authors;
                this.description = description;
                this.dependencies = dependencies;
            }
        }
    }
}
