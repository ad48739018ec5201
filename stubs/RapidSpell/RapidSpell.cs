// Stand-in for Keyoti RapidSpell in SyraLin's build: the as-you-type checker marks the words of its text boxes that
// the dictionary does not know and offers the dictionary's suggestions on a right-click. The checking is done by the
// NuGet package WeCantSpell.Hunspell (a .NET port of Hunspell) with Debian's hunspell-en-us dictionary
// (/usr/share/hunspell/en_US.dic and en_US.aff). The text boxes are the plain WinForms ones.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeCantSpell.Hunspell;

namespace Keyoti.RapidSpell
{
    public enum LanguageType { ENGLISH, English = ENGLISH }
    public enum SuggestionsMethodType { HashingSuggestions, PhoneticSuggestions }
    public enum UnderlineStyle { Wavy, Squiggle = Wavy, Solid, OnlyOnMouseOver }

    public class RapidSpellAsYouType : Component
    {
        static readonly Lazy<WordList> EnglishWords = new Lazy<WordList>(() => WordList.CreateFromFiles("/usr/share/hunspell/en_US.dic", "/usr/share/hunspell/en_US.aff"));
        readonly List<Control> _textComponents = new List<Control>(); // the text boxes checked as the user types
        readonly ContextMenuStrip _menu = new ContextMenuStrip(); // the suggestions for the word right-clicked
        HashSet<string> _accepted; // words ignored or added, with those of UserDictionaryFile
        Control _textComponent;
        bool _marking;

        public RapidSpellAsYouType() { }
        public RapidSpellAsYouType(IContainer container) { container.Add(this); }

        public Control TextComponent
        {
            get { return _textComponent; }
            set { _textComponent = value; if (value != null) AddTextComponent(value); }
        }

        public void AddTextComponent(Control textBox)
        {
            if (!_textComponents.Contains(textBox))
            {
                _textComponents.Add(textBox);
                TextBoxBase box = (TextBoxBase)textBox;
                box.TextChanged += delegate { if (!_marking) Mark(box); };
                box.MouseDown += (s, e) => { if (e.Button == MouseButtons.Right && ShowSuggestionsContextMenu) Offer(box, e.Location); };
                if (box is AYTTextBox) ((AYTTextBox)box).Checker = this;
            }
            if (TextComponent == null) TextComponent = textBox;
        }

        /// <summary>The words of text that the dictionary does not know, as (start, length), leaving out what the Ignore
        /// options name (IgnoreCapitalizedWords: words written all in capitals).</summary>
        List<KeyValuePair<int, int>> Misspelt(string text)
        {
            List<KeyValuePair<int, int>> found = new List<KeyValuePair<int, int>>();
            if (!CheckAsYouType) return found;
            if (_accepted == null) _accepted = new HashSet<string>(UserDictionaryFile != null && File.Exists(UserDictionaryFile) ? File.ReadAllLines(UserDictionaryFile) : new string[0]);
            foreach (Match token in Regex.Matches(text, @"\S+"))
            {
                if (IgnoreURLsAndEmailAddresses && (token.Value.Contains("@") || token.Value.Contains("://") || token.Value.StartsWith("www."))) continue;
                Match word = Regex.Match(token.Value, @"\w(.*\w)?");
                if (!word.Success || (IgnoreWordsWithDigits && word.Value.Any(char.IsDigit)) || (IgnoreCapitalizedWords && word.Value == word.Value.ToUpper())) continue;
                if (!_accepted.Contains(word.Value) && !EnglishWords.Value.Check(word.Value)) found.Add(new KeyValuePair<int, int>(token.Index + word.Index, word.Length));
            }
            return found;
        }

        /// <summary>Colours the unknown words of a rich text box in UnderlineColor, the rest in its own colour, and gives
        /// the user back his caret and selection; a plain text box is repainted, and underlines them (AYTTextBox).</summary>
        void Mark(TextBoxBase box)
        {
            RichTextBox rich = box as RichTextBox;
            if (rich == null) { box.Invalidate(); return; }
            int start = rich.SelectionStart, length = rich.SelectionLength;
            _marking = true;
            rich.SelectAll();
            rich.SelectionColor = rich.ForeColor;
            foreach (KeyValuePair<int, int> word in Misspelt(rich.Text))
            {
                rich.Select(word.Key, word.Value);
                rich.SelectionColor = UnderlineColor;
            }
            rich.Select(start, length);
            _marking = false;
        }

        /// <summary>Draws a line in UnderlineColor under each unknown word of a plain text box.</summary>
        internal void Underline(AYTTextBox box, Graphics g)
        {
            using (Pen pen = new Pen(UnderlineColor))
                foreach (KeyValuePair<int, int> word in Misspelt(box.Text))
                {
                    Point at = box.GetPositionFromCharIndex(word.Key);
                    int width = TextRenderer.MeasureText(g, box.Text.Substring(word.Key, word.Value), box.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
                    g.DrawLine(pen, at.X, at.Y + box.Font.Height + box.UnderlineYOffset, at.X + width, at.Y + box.Font.Height + box.UnderlineYOffset);
                }
        }

        /// <summary>On a right-click over an unknown word the box's context menu offers the dictionary's suggestions
        /// (a click puts one in the word's place), then Ignore All and Add; elsewhere the box has no context menu.</summary>
        void Offer(TextBoxBase box, Point at)
        {
            int index = box.GetCharIndexFromPosition(at);
            KeyValuePair<int, int> word = Misspelt(box.Text).FirstOrDefault(w => index >= w.Key && index < w.Key + w.Value);
            box.ContextMenuStrip = word.Value == 0 ? null : _menu;
            if (word.Value == 0) return;
            string text = box.Text.Substring(word.Key, word.Value);
            _menu.Items.Clear();
            foreach (string suggestion in EnglishWords.Value.Suggest(text)) _menu.Items.Add(suggestion, null, (s, e) => Replace(box, word, ((ToolStripItem)s).Text));
            _menu.Items.Add(new ToolStripSeparator());
            _menu.Items.Add(IgnoreAllMenuText, null, (s, e) => { _accepted.Add(text); Mark(box); });
            if (ShowAddMenuOption) _menu.Items.Add(AddMenuText, null, (s, e) =>
            {
                _accepted.Add(text);
                if (UserDictionaryFile != null) File.AppendAllText(UserDictionaryFile, text + Environment.NewLine);
                Mark(box);
            });
        }

        static void Replace(TextBoxBase box, KeyValuePair<int, int> word, string with)
        {
            int caret = box.SelectionStart;
            box.Select(word.Key, word.Value);
            box.SelectedText = with;
            box.Select(caret >= word.Key + word.Value ? caret + with.Length - word.Value : caret, 0);
        }

        // The defaults are the values the chat controls' designers set (ctrlWebChat's sets none).
        public string AddMenuText { get; set; } = "Add";
        public string IgnoreAllMenuText { get; set; } = "Ignore All";
        public string RemoveDuplicateWordText { get; set; }
        public bool AllowAnyCase { get; set; }
        public bool AllowMixedCase { get; set; }
        public bool AutoCorrectEnabled { get; set; }
        public bool CheckAsYouType { get; set; } = true;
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
        public bool IgnoreURLsAndEmailAddresses { get; set; } = true;
        public bool IgnoreWordsWithDigits { get; set; } = true;
        public bool IgnoreXML { get; set; }
        public bool IncludeUserDictionaryInSuggestions { get; set; }
        public bool LookIntoHyphenatedText { get; set; }
        public bool OptionsEnabled { get; set; }
        public string OptionsFileName { get; set; }
        public Options.UserOptions.StorageType OptionsStorageLocation { get; set; }
        public bool SeparateHyphenWords { get; set; }
        public bool ShowAddMenuOption { get; set; } = true;
        public bool ShowSuggestionsContextMenu { get; set; } = true;
        public bool ShowSuggestionsWhenTextIsSelected { get; set; }
        public SuggestionsMethodType SuggestionsMethod { get; set; }
        public bool SuggestSplitWords { get; set; }
        public Color UnderlineColor { get; set; } = Color.Red;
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
        internal RapidSpellAsYouType Checker;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x007B && Checker != null && ContextMenuStrip != null) { ContextMenuStrip.Show(Cursor.Position); return; } // WM_CONTEXTMENU: the suggestions, not Mono's own menu
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Checker != null) using (Graphics g = CreateGraphics()) Checker.Underline(this, g); // WM_PAINT
        }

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
