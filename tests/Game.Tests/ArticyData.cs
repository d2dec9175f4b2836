using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

/// <summary>
/// Writes a small articy data file: objects get ids by name (pins: id+1 in, id+2 out); a
/// connection target "X" enters X's input pin, "^X" leaves by container X's output pin.
/// </summary>
internal sealed class ArticyData
{
    private readonly List<string> objects = new List<string>();
    private readonly Dictionary<string, string> texts = new Dictionary<string, string>();
    private readonly Dictionary<string, ulong> ids = new Dictionary<string, ulong>();
    private readonly HashSet<string> defined = new HashSet<string>();

    private ulong Id(string name)
    {
        if (!ids.TryGetValue(name, out ulong id)) ids[name] = id = (ulong)(ids.Count + 1) << 4;
        return id;
    }

    private static string Hex(ulong value) => "\"0x" + value.ToString("X") + "\"";

    private static string Quote(string text) => JsonSerializer.Serialize(text);

    /// <summary>An object of the type with the given fields (JSON members, without braces).</summary>
    public ArticyData Raw(string type, string name, string fields = "")
    {
        defined.Add(name);
        objects.Add("{\"type\":" + Quote(type) + ",\"id\":" + Hex(Id(name)) + ",\"technicalName\":" + Quote(name) + ",\"fields\":{" + fields + "}}");
        return this;
    }

    /// <summary>An object with pins: the input enters <paramref name="inside"/> (a container's first child) if given, the output leads to <paramref name="to"/>.</summary>
    public ArticyData Node(string type, string name, string fields, string inside, params string[] to)
        => Raw(type, name, fields + Pins(name, inside, to));

    public ArticyData Speaker(string name, string displayName) => Raw("Articy.LanveNor.Entity", name, "\"mLocaKey_DisplayName\":" + Quote(displayName));

    /// <summary>An actor with its neutral image asset.</summary>
    public ArticyData Actor(string name, string displayName)
    {
        Raw("Articy.Unity.Asset", name + "_Neutral");
        return Raw("Articy.LanveNor.Actor", name, "\"mLocaKey_DisplayName\":" + Quote(displayName)
            + ",\"mTemplate\":{\"mActorData\":{\"mNeutralActorImage\":{\"ref\":\"" + name + "_Neutral\"}}}");
    }

    /// <summary>A dialogue entering <paramref name="first"/>.</summary>
    public ArticyData Dialogue(string name, string first) => Raw("Articy.LanveNor.Dialogue", name, Pins(name, first, null));

    /// <summary>A chat block: a ChatFragment with its number, entering first, leaving to next.</summary>
    public ArticyData Block(string name, int number, string first, string next)
        => Node("Articy.LanveNor.ChatFragment", name, "\"mTemplate\":{\"mChatFragmentProperties\":{\"mProgressivoChat\":" + number + "}},", first, next);

    public ArticyData Line(string name, string speaker, string text, params string[] to) => Line(name, speaker, text, to, 0);

    /// <summary>
    /// A line of <paramref name="speaker"/> (none if null) whose text is localized under "name.Text"
    /// (no text: the key shows); <paramref name="cond"/> and <paramref name="instr"/> are its pins' handler ids.
    /// </summary>
    public ArticyData Line(string name, string speaker, string text, string[] to, uint cond = 0, uint instr = 0,
        string type = "Articy.LanveNor.DialogueFragment", string extra = "", string menu = null)
    {
        if (text != null) texts[name + ".Text"] = text;
        if (menu != null) texts[name + ".Menu"] = menu;
        string speakerField = speaker == null ? "" : "\"mSpeaker\":{\"ref\":" + Quote(speaker) + "},";
        return Raw(type, name, speakerField + "\"mLocaKey_Text\":\"" + name + ".Text\"," + extra + Pins(name, null, to, cond, instr));
    }

    public ArticyData Choice(string name, string speaker, string choiceType, string menu, string text, string[] to, uint cond = 0, uint instr = 0)
    {
        return Line(name, speaker, text, to, cond, instr, "Articy.LanveNor.DialogChoice",
            "\"mLocaKey_MenuText\":\"" + name + ".Menu\",\"mTemplate\":{\"mDialogChoice\":{\"mDialogChoiceType\":\"" + choiceType + "\"}},", menu);
    }

    /// <summary>A Conditional_Zone with the given zone-condition fields.</summary>
    public ArticyData Zone(string name, string condition)
        => Raw("Articy.LanveNor.Conditional_Zone", name, "\"mTemplate\":{\"mZoneCondition\":{" + condition + "}}");

    /// <summary>An item with its preview image asset, type and variable binding (handler id and script).</summary>
    public ArticyData Item(string name, string image, string itemType, bool equipped, int handler, string variable)
        => Raw("Articy.LanveNor.Item", name, "\"mPreviewImage\":{\"mAsset\":{\"ref\":" + Quote(image) + "}},\"mTemplate\":{"
            + "\"mItemProperties\":{\"mItemType\":" + Quote(itemType) + ",\"mEquippedByDefault\":" + (equipped ? "true" : "false") + "},"
            + "\"mVariableBinding\":{\"mVariableName\":{\"handlerId\":" + handler + ",\"rawScript\":" + Quote(variable) + "}}}");

    public ArticyData Skill(string name, string ala, string variable, string nome)
        => Raw("Articy.LanveNor.SkillTemplate", name, "\"mLocaKey_DisplayName\":" + Quote(name) + ",\"mTemplate\":{\"mSkillData\":{\"mNomeSkill\":" + Quote(nome)
            + ",\"mDescrizioneSkill\":\"\",\"mVariabileAla\":{\"rawScript\":" + Quote(ala) + "},\"mVariabileSkill\":{\"rawScript\":" + Quote(variable) + "}}}");

    /// <summary>The input pin (entering <paramref name="inside"/> if given) and the output pin (leading to <paramref name="to"/> if given).</summary>
    private string Pins(string name, string inside, string[] to, uint cond = 0, uint instr = 0)
    {
        string owner = Hex(Id(name));
        return "\"mInputPins\":[{\"mId\":" + Hex(Id(name) + 1) + ",\"mOwner\":" + owner + ",\"mText\":{\"handlerId\":" + cond + "}"
            + Connections(inside == null ? null : new[] { inside }) + "}],"
            + "\"mOutputPins\":[{\"mId\":" + Hex(Id(name) + 2) + ",\"mOwner\":" + owner + ",\"mText\":{\"handlerId\":" + instr + "}"
            + Connections(to) + "}]";
    }

    private string Connections(string[] targets)
        => targets == null ? "" : ",\"mConnections\":[" + string.Join(",", targets.Select(Connection)) + "]";

    private string Connection(string target)
    {
        bool up = target.StartsWith("^");
        string name = up ? target.Substring(1) : target;
        return "{\"mTarget\":{\"ref\":" + Quote(name) + "},\"mTargetPin\":" + Hex(Id(name) + (up ? 2UL : 1UL)) + "}";
    }

    /// <summary>The file; it holds the player's character, whom the HUD announces at boot, unless the test gave one.</summary>
    public string Json()
    {
        if (!defined.Contains("Chr_Andrea")) Actor("Chr_Andrea", "Andrea");
        return "{\"localization\":{" + string.Join(",", texts.Select(t => Quote(t.Key) + ":" + Quote(t.Value))) + "},\"objects\":[\n"
            + string.Join(",\n", objects) + "]}";
    }
}
