// Stand-in for the DevExpress.XtraEditors controls, which no package registry serves: plain Windows
// Forms controls with only the members that the SQL credential dialog calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form with icon options.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            this.IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>
    /// The icon options of a form.
    /// </summary>
    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public bool ShowIcon
        {
            get => this.form.ShowIcon;
            set => this.form.ShowIcon = value;
        }
    }

    /// <summary>
    /// A text label.
    /// </summary>
    public class LabelControl : Label
    {
    }

    /// <summary>
    /// A text box whose settings sit in <see cref="Properties"/>.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            this.Properties = new TextEditProperties(this);
        }

        public TextEditProperties Properties { get; }
    }

    /// <summary>
    /// The settings of a text box.
    /// </summary>
    public class TextEditProperties : ISupportInitialize
    {
        private readonly TextBox textBox;

        internal TextEditProperties(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public bool UseSystemPasswordChar
        {
            get => this.textBox.UseSystemPasswordChar;
            set => this.textBox.UseSystemPasswordChar = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A button whose look sits in <see cref="Appearance"/>.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            this.Appearance = new ButtonAppearance(this);
        }

        public ButtonAppearance Appearance { get; }
    }

    /// <summary>
    /// The look of a button: its font is used once <see cref="AppearanceOptions.UseFont"/> is set.
    /// </summary>
    public class ButtonAppearance
    {
        private readonly Control control;

        private Font font;

        internal ButtonAppearance(Control control)
        {
            this.control = control;
            this.Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; }

        public Font Font
        {
            get => this.font;
            set
            {
                this.font = value;
                this.Apply();
            }
        }

        internal void Apply()
        {
            // A null font lets the control take its parent's font again.
            this.control.Font = this.Options.UseFont ? this.font : null;
        }
    }

    /// <summary>
    /// Which parts of an appearance are used.
    /// </summary>
    public class AppearanceOptions
    {
        private readonly ButtonAppearance appearance;

        private bool useFont;

        internal AppearanceOptions(ButtonAppearance appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get => this.useFont;
            set
            {
                this.useFont = value;
                this.appearance.Apply();
            }
        }
    }
}
