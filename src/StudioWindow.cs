using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window: the language picker, whose choice every message follows from then on.
/// </summary>
internal sealed class StudioWindow : Form {
    private readonly LanguagePicker picker = new LanguagePicker();

    public StudioWindow() {
        Text = "SyveRix Media Studio";
        picker.Location = new Point(12, 12);
        picker.SelectedIndexChanged += delegate { Lang.Code = picker.SelectedCode; };
        Controls.Add(picker);
    }

    protected override void OnLoad(EventArgs e) {
        // By now the picker has a handle and has sized its list to the longest name with its flag,
        // so the box takes that width and the window fits around it.
        picker.Width = picker.DropDownWidth;
        ClientSize = new Size(picker.Right + picker.Left, picker.Bottom + picker.Top);
        base.OnLoad(e);
    }
}
