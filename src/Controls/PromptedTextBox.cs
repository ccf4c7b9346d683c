/*
 * Shows a grey prompt over a text box while the box is empty and does not have the focus. The
 * prompt is a child label docked to fill the box. OnTextChanged and OnLeave recompute whether it
 * shows from TextLength, and OnEnter hides it. Font and back-colour changes are copied onto the
 * label so it matches the box. Clicking the label focuses the box beneath it. With FocusSelect
 * set, entering the box selects all its text once the pending input has been handled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstantUpdate.Controls
{
    public class PromptedTextBox : TextBox
    {
        /// <summary>
        /// The label lies over the text area, so showing or hiding it is the whole prompt
        /// mechanism.
        /// </summary>
        private readonly Label promptLabel = new Label();
        /// <summary>
        /// While this is null, PromptFont falls back to the box's Font, so OnFontChanged keeps the
        /// prompt following the box font.
        /// </summary>
        private Font promptFont;
        private bool focusSelect;

        public PromptedTextBox()
        {
            promptLabel.AutoSize = false;
            promptLabel.Dock = DockStyle.Fill;
            promptLabel.TextAlign = ContentAlignment.MiddleLeft;
            promptLabel.TabStop = false;
            // The label must share the box colour to look like part of it; OnBackColorChanged
            // keeps the two equal afterwards.
            promptLabel.BackColor = BackColor;
            promptLabel.ForeColor = SystemColors.GrayText;
            // The label covers the box and takes the mouse clicks, so without this handler the box
            // could not be focused by clicking where the prompt shows.
            promptLabel.Click += PromptLabel_Click;
            Controls.Add(promptLabel);
            // The box is still empty and unfocused here, so the prompt starts out visible.
            UpdatePrompt();
        }

        public string PromptText
        {
            get { return promptLabel.Text; }
            set { promptLabel.Text = value; }
        }

        public Font PromptFont
        {
            get { return promptFont ?? Font; }
            set
            {
                promptFont = value;
                // This reads the getter rather than value, so assigning null sets the label back
                // to the box's Font.
                promptLabel.Font = PromptFont;
            }
        }

        public Color PromptForeColor
        {
            get { return promptLabel.ForeColor; }
            set { promptLabel.ForeColor = value; }
        }

        public bool FocusSelect
        {
            get { return focusSelect; }
            set { focusSelect = value; }
        }

        private void PromptLabel_Click(object sender, EventArgs e)
        {
            Focus();
        }

        private void UpdatePrompt()
        {
            // Focused is checked because text can change, for example be cleared, while the user
            // is in the box; the prompt then stays hidden.
            promptLabel.Visible = TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdatePrompt();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            promptLabel.Font = PromptFont;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            promptLabel.BackColor = BackColor;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            promptLabel.Visible = false;
            // BeginInvoke throws when there is no window handle, so the deferred select is skipped
            // before the handle exists.
            if (focusSelect && IsHandleCreated)
            {
                // Deferred so that the mouse click that gave focus does not undo the selection.
                BeginInvoke((MethodInvoker)SelectAll);
            }
        }

        // the box still has the focus while it is left
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            promptLabel.Visible = TextLength == 0;
        }
    }
}
