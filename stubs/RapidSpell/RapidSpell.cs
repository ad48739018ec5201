// Stand-in for Keyoti RapidSpell in SyraLin's build. No spell-check package with a dictionary is
// served here, so the as-you-type checker keeps its settings and text boxes and marks no words;
// the text boxes are the plain WinForms ones.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
    public enum LanguageType { ENGLISH, English = ENGLISH }
    public enum SuggestionsMethodType { HashingSuggestions, PhoneticSuggestions }
    public enum UnderlineStyle { Wavy, Squiggle = Wavy, Solid, OnlyOnMouseOver }

    public class RapidSpellAsYouType : Component
    {
        readonly List<Control> _textComponents = new List<Control>(); // the text boxes checked as the user types

        public RapidSpellAsYouType() { }
        public RapidSpellAsYouType(IContainer container) { container.Add(this); }

        public Control TextComponent { get; set; }

        public void AddTextComponent(Control textBox)
        {
            if (!_textComponents.Contains(textBox)) _textComponents.Add(textBox);
            if (TextComponent == null) TextComponent = textBox;
        }

        public string AddMenuText { get; set; }
        public string IgnoreAllMenuText { get; set; }
        public string RemoveDuplicateWordText { get; set; }
        public bool AllowAnyCase { get; set; }
        public bool AllowMixedCase { get; set; }
        public bool AutoCorrectEnabled { get; set; }
        public bool CheckAsYouType { get; set; }
        public bool CheckCompoundWords { get; set; }
        public bool CheckDisabledTextBoxes { get; set; }
        public bool CheckReadOnlyTextBoxes { get; set; }
        public int ConsiderationRange { get; set; }
        public bool ContextMenuStripEnabled { get; set; }
        public string DictFilePath { get; set; }
        public bool FindCapitalizedSuggestions { get; set; }
        public LanguageType GUILanguage { get; set; }
        public LanguageType LanguageParser { get; set; }
        public bool IgnoreCapitalizedWords { get; set; }
        public bool IgnoreURLsAndEmailAddresses { get; set; }
        public bool IgnoreWordsWithDigits { get; set; }
        public bool IgnoreXML { get; set; }
        public bool IncludeUserDictionaryInSuggestions { get; set; }
        public bool LookIntoHyphenatedText { get; set; }
        public bool OptionsEnabled { get; set; }
        public string OptionsFileName { get; set; }
        public Options.UserOptions.StorageType OptionsStorageLocation { get; set; }
        public bool SeparateHyphenWords { get; set; }
        public bool ShowAddMenuOption { get; set; }
        public bool ShowSuggestionsContextMenu { get; set; }
        public bool ShowSuggestionsWhenTextIsSelected { get; set; }
        public SuggestionsMethodType SuggestionsMethod { get; set; }
        public bool SuggestSplitWords { get; set; }
        public Color UnderlineColor { get; set; }
        public UnderlineStyle UnderlineStyle { get; set; }
        public bool UpdateAllTextBoxes { get; set; }
        public string UserDictionaryFile { get; set; }
        public bool V2Parser { get; set; }
        public bool WarnDuplicates { get; set; }
    }

    public class AYTRichTextBox : RichTextBox
    {
        public ContextMenu ContextMenuDefault { get; set; }
        public bool ShowCutCopyPasteContextMenu { get; set; }
        public bool ShowCutCopyPasteContextMenuStrip { get; set; }
        public int UnderlineYOffset { get; set; }
        public bool UseUndoCompatibleTextAccess { get; set; }
    }

    public class AYTTextBox : TextBox
    {
        public ContextMenu ContextMenuDefault { get; set; }
        public bool GetFocusOnContextMenu { get; set; }
        public bool ShowCutCopyPasteContextMenu { get; set; }
        public bool ShowCutCopyPasteContextMenuStrip { get; set; }
        public int UnderlineYOffset { get; set; }
    }
}

namespace Keyoti.RapidSpell.Options
{
    public class UserOptions
    {
        public enum StorageType { IsolatedStorage, LocalAppData, Local = LocalAppData, LocalApplicationData = LocalAppData }
    }
}

// Namespaces of the library that SyraLin's files name only in using lines.
namespace RapidSpell { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.Office { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.Localisation { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.EditBoxHook { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.Dictionary { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.Common.Dictionary { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.WinForms { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpell_NET2 { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.Common { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.Config { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.Dialog { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.Dictionary { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.Language { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.EditBoxControls.RichTextBox { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell.RapidSpellSharedComponents.EditBoxControls.TextBox { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell_NET2_Dialog.Dialog { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell_NET2_RichTextBox.EditBoxControls.RichTextBox { internal class NamespaceMarker { } }
namespace Keyoti.RapidSpell_NET2_TextBox.EditBoxControls.TextBox { internal class NamespaceMarker { } }
