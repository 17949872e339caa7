/*
 * Describes a permission as a node, a description, a default and child nodes, each child paired
 * with a boolean. PermissionDefault is a tagged union: Deny and Allow carry nothing, while Op
 * carries a PermissionLevel that AsOp returns after checking the tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{

    public interface IPermissionImports
    {

        [StructLayout(LayoutKind.Sequential)]
        public struct PermissionChild
        {
            public string node;
            public bool value;

            public PermissionChild(string node, bool value)
            {
                this.node = node;
                this.value = value;
            }
        }


        [StructLayout(LayoutKind.Sequential)]
        public struct Permission
        {
            public string node;
            public string description;
            public PermissionDefault @default;
            /// <summary>
            /// Each child pairs a node with the boolean it takes.
            /// </summary>
            public List<PermissionChild> children;

            public Permission(string node, string description, PermissionDefault @default, List<PermissionChild> children)
            {
                this.node = node;
                this.description = description;
                this.@default = @default;
                this.children = children;
            }
        }


        public enum PermissionLevel
        {
            /// <summary>
            /// ZERO through FOUR have the numeric values 0 to 4.
            /// </summary>
            ZERO,
            ONE,
            TWO,
            THREE,
            FOUR,
        }


        /// <summary>
        /// Only the Op case stores a value, its PermissionLevel boxed; Deny and Allow leave it
        /// null.
        /// </summary>
        public class PermissionDefault
        {
            public readonly byte Tag;
            private readonly object? _value;
            public class Tags
            {
                public const byte Deny = 0;
                public const byte Allow = 1;
                public const byte Op = 2;
            }

            private PermissionDefault(byte tag, object? value)
            {
                this.Tag = tag;
                this._value = value;
            }

            public static PermissionDefault Deny()
            {
                return new PermissionDefault(Tags.Deny, null);
            }

            public static PermissionDefault Allow()
            {
                return new PermissionDefault(Tags.Allow, null);
            }

            public static PermissionDefault Op(PermissionLevel op)
            {
                return new PermissionDefault(Tags.Op, op);
            }

            public PermissionLevel AsOp
            {
                get
                {
                    // Calling AsOp on Deny or Allow throws ArgumentException naming the tag, such
                    // as "expected Op, got '1'" for Allow.
                    if (this.Tag != Tags.Op) {
                        throw new ArgumentException("expected Op, got '" + this.Tag + "'");
                    }

                    return (PermissionLevel)_value!;
                }
            }
        }

    }
}
