// Stand-in for Xceed.Editors: WinCheckBox, WinTextBox, WinButton, TextBoxArea and ButtonType, thin
// Windows Forms controls used as the grid's cell editors and viewers. Written for this project
// from its callers.
using System;
using System.Windows.Forms;

namespace Xceed.Editors
{
    public class WinCheckBox : CheckBox
    {
    }

    public class WinTextBox : TextBox
    {
        public WinTextBox() => TextBoxArea = new TextBoxArea(() => ReadOnly = TextBoxArea.ReadOnly);

        public TextBoxArea TextBoxArea { get; }
    }

    // The text part of an editor; ReadOnly stops typing in it.
    public class TextBoxArea
    {
        private readonly Action changed;
        private bool readOnly;

        internal TextBoxArea(Action changed) => this.changed = changed;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; changed(); }
        }
    }

    public class WinButton : Button
    {
        public WinButton(string text) => Text = text;

        public ButtonType ButtonType { get; set; }
    }

    // The look of a WinButton; the grid draws every button as a plain push button with its text.
    public class ButtonType
    {
        public ButtonType(ButtonBackgroundImageType backgroundImageType, ButtonImageType imageType)
        {
        }
    }

    // The callers give these by number only.
    public enum ButtonBackgroundImageType
    {
    }

    public enum ButtonImageType
    {
    }
}
