/*
 * Checks text components built through the wrappers. The plain text read back joins a component
 * with its children or its translation arguments. Encode gives the JSON chat form with styling,
 * click events and hover events.
 */
using System.Text;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class TextTests
{
    [Fact]
    public void StyledTextWithAChildReadsBackItsPlainTextAndEncodesItsState()
    {
        HostRun.Start();
        using var text = ITextImports.TextComponent.Text("Hello, ");
        using var name = ITextImports.TextComponent.Text("Bob");
        name.ColorRgb(new(255, 136, 0));
        name.Bold(true);
        name.ClickRunCommand("/greet Bob");
        text.ColorNamed(ICommonImports.NamedColor.GOLD);
        text.Italic(false);
        text.AddChild(name);
        text.AddText("!");

        Assert.Equal("Hello, Bob!", text.GetText());
        // An RGB colour encodes as upper-case hex, so 255, 136, 0 becomes #FF8800, and a named
        // colour encodes as its lower-case name. Children and added text go under extra in the
        // order they were added.
        Assert.Equal("""{"text":"Hello, ","color":"gold","italic":false,"extra":[{"text":"Bob","color":"#FF8800","bold":true,"clickEvent":{"action":"run_command","value":"/greet Bob"}},{"text":"!"}]}""",
            Encoding.UTF8.GetString(text.Encode()));
    }

    [Fact]
    public void TranslationTakesItsArgumentsInOrderAndAnEntityHoverItsOptionalName()
    {
        HostRun.Start();
        using var alice = ITextImports.TextComponent.Text("Alice");
        using var bob = ITextImports.TextComponent.Text("Bob");
        using var text = ITextImports.TextComponent.Translate("chat.type.text", [alice, bob]);
        text.HoverShowEntity("player", "1-2", alice);

        // The plain text of a translation is its key followed by its arguments in parentheses.
        Assert.Equal("chat.type.text(Alice, Bob)", text.GetText());
        Assert.Equal("""{"translate":"chat.type.text","with":[{"text":"Alice"},{"text":"Bob"}],"hoverEvent":{"action":"show_entity","contents":{"type":"player","id":"1-2","name":{"text":"Alice"}}}}""",
            Encoding.UTF8.GetString(text.Encode()));
    }
}
