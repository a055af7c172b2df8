/*
 * A combo box lists every language from Lang.Codes as a flag plus name and keeps the item at a
 * given index matched to the code at that index. SelectedCode turns the selected index into a code
 * and back. UpdateMetrics sizes the item height and drop-down width from the DPI and font; it runs
 * when the handle is created, when the font changes and before the list opens. OnDrawItem paints
 * each row, and DrawFlag draws the flag on a 30 by 20 grid with the Fill, Star and DrawTrigram
 * helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// Drop-down language picker that draws each language with its flag and sizes
/// its items and drop-down list to the screen DPI.
/// </summary>
internal sealed class LanguagePicker : ComboBox {
	/// <summary>
	/// Set while UpdateMetrics runs, so a nested call during the update returns instead of starting
	/// a second pass.
	/// </summary>
	private bool updatingMetrics;

	public LanguagePicker() {
		DropDownStyle = ComboBoxStyle.DropDownList;
		DrawMode = DrawMode.OwnerDrawFixed;
		IntegralHeight = true;
		// One visible slot per language, so the list can show every entry at once.
		MaxDropDownItems = Lang.Codes.Length;
		BackColor = SystemColors.Window;
		ForeColor = SystemColors.WindowText;
		// Items are added in Lang.Codes order, so an item's index is also its code's index in
		// Lang.Codes.
		foreach (string code in Lang.Codes) Items.Add(Lang.Name(code));
		SelectedCode = Lang.Code;
	}

	public string SelectedCode {
		// With nothing selected (index -1), the getter returns the current Lang.Code instead of
		// failing.
		get { return SelectedIndex >= 0 ? Lang.Codes[SelectedIndex] : Lang.Code; }
		set {
			// A code not in Lang.Codes gives -1, and the selection stays unchanged.
			int index = Array.IndexOf(Lang.Codes, value);
			if (index >= 0 && index != SelectedIndex) SelectedIndex = index;
		}
	}

	protected override void OnHandleCreated(EventArgs e) {
		base.OnHandleCreated(e);
		UpdateMetrics();
	}

	protected override void OnFontChanged(EventArgs e) {
		base.OnFontChanged(e);
		UpdateMetrics();
	}

	protected override void OnDropDown(EventArgs e) {
		// Runs before the base call, so the drop-down width is already set when the list opens.
		UpdateMetrics();
		base.OnDropDown(e);
	}

	private void UpdateMetrics() {
		// CreateGraphics needs a window handle, so calls made before the handle exists are
		// skipped; OnHandleCreated covers them later.
		if (!IsHandleCreated || updatingMetrics) return;
		updatingMetrics = true;
		try {
			using (Graphics g = CreateGraphics()) {
				float scale = g.DpiY / 96f;
				int padding = (int)Math.Ceiling(6 * scale);
				// At 120 DPI the scale is 1.25 and padding is ceil(7.5) = 8; with a 16-pixel font
				// this is max(round(28.75) = 29, 16 + 8 = 24) = 29.
				int height = Math.Max((int)Math.Round(23 * scale), (int)Math.Ceiling(Font.GetHeight(g)) + padding);
				if (ItemHeight != height) ItemHeight = height;
				int textWidth = 0;
				foreach (string code in Lang.Codes) {
					int itemWidth = TextRenderer.MeasureText(g, Lang.Name(code), Font, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine).Width;
					textWidth = Math.Max(textWidth, itemWidth);
				}
				// The extra 63 units at 96 DPI leave room for the gaps, flag and scroll bar. The
				// list never gets narrower than the control: text 100 wide at 1.25 scale gives
				// max(Width, 100 + 79).
				int desired = Math.Max(Width, textWidth + (int)Math.Ceiling(63 * scale));
				if (DropDownWidth != desired) DropDownWidth = desired;
			}
		} finally {
			updatingMetrics = false;
		}
	}

	protected override void OnDrawItem(DrawItemEventArgs e) {
		bool selected = (e.State & DrawItemState.Selected) != 0;
		Color fill = selected ? SystemColors.Highlight : BackColor;
		Color ink = !Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
		using (SolidBrush brush = new SolidBrush(fill)) {
			e.Graphics.FillRectangle(brush, e.Bounds);
		}

		// A negative e.Index falls back to the selected item, so the closed box still shows the
		// current language.
		int index = e.Index >= 0 ? e.Index : SelectedIndex;
		if (index < 0 || index >= Lang.Codes.Length) return;
		float scale = e.Graphics.DpiY / 96f;
		int gap = Math.Max(3, (int)Math.Round(7 * scale));
		// At 96 DPI with 23-pixel rows, the height is min(14, 21) = 14 and the width is
		// round(21.56) = 22. The text then starts 7 + 22 + 7 = 36 pixels from the left.
		int flagHeight = Math.Max(4, Math.Min((int)Math.Round(14 * scale), e.Bounds.Height - 2));
		int flagWidth = (int)Math.Round(1.54 * flagHeight);
		Rectangle flag = new Rectangle(e.Bounds.Left + gap, e.Bounds.Top + (e.Bounds.Height - flagHeight) / 2, flagWidth, flagHeight);
		DrawFlag(e.Graphics, flag, Lang.Codes[index]);
		int textLeft = flag.Right + gap;
		Rectangle text = new Rectangle(textLeft, e.Bounds.Top, Math.Max(0, e.Bounds.Right - textLeft - gap), e.Bounds.Height);
		TextRenderer.DrawText(e.Graphics, Lang.Name(Lang.Codes[index]), Font, text, ink,
			TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
		if ((e.State & DrawItemState.Focus) != 0) e.DrawFocusRectangle();
		base.OnDrawItem(e);
	}

	private static void DrawFlag(Graphics g, Rectangle r, string code) {
		// The saved state is restored in finally, so the clip, transforms and smoothing set here
		// never leak to the caller's drawing.
		GraphicsState state = g.Save();
		try {
			g.SetClip(r, CombineMode.Intersect);
			g.TranslateTransform(r.Left, r.Top);
			// Every flag is drawn in a 30 by 20 unit space, which this scale maps onto r. The clip
			// keeps shapes that spill over inside r.
			g.ScaleTransform(r.Width / 30f, r.Height / 20f);
			// Rectangles are filled without anti-aliasing for crisp band edges. Cases with curves
			// or slanted edges switch it on first.
			g.SmoothingMode = SmoothingMode.None;
			g.FillRectangle(Brushes.White, 0, 0, 30, 20);
			switch (code) {
				case "cs":
					Fill(g, 0xD7141A, 0, 10, 30, 10);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush blue = Brush(0x11457E))
						g.FillPolygon(blue, new[] { new PointF(0, 0), new PointF(15, 10), new PointF(0, 20) });
					break;
				case "en": {
					for (int line = 0; line < 13; line += 2) Fill(g, 0xB31942, 0, 20 * line / 13f, 30, 20f / 13);
					Fill(g, 0x0A3161, 0, 0, 12, 14f * 10 / 13);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					for (int row = 0; row < 9; row++) {
						int stars = row % 2 == 0 ? 6 : 5;
						for (int column = 0; column < stars; column++)
							Star(g, Brushes.White, 1 + row % 2 + 2 * column, (row + 1) * 14f / 13, 0.57f, -Math.PI / 2);
					}
					break;
				}
				case "zh":
					Fill(g, 0xDE2910, 0, 0, 30, 20);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush yellow = Brush(0xFFDE00)) {
						Star(g, yellow, 5, 5, 3, -Math.PI / 2);
						foreach (PointF p in new[] { new PointF(10, 2), new PointF(12, 4), new PointF(12, 7), new PointF(10, 9) })
							Star(g, yellow, p.X, p.Y, 1, Math.Atan2(5 - p.Y, 5 - p.X));
					}
					break;
				case "es":
					Fill(g, 0xAA151B, 0, 0, 30, 20);
					Fill(g, 0xF1BF00, 0, 5, 30, 10);
					break;
				case "id":
					Fill(g, 0xFF0000, 0, 0, 30, 10);
					break;
				case "vi":
					Fill(g, 0xDA251D, 0, 0, 30, 20);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush yellow = Brush(0xFFFF00)) Star(g, yellow, 15, 10, 6, -Math.PI / 2);
					break;
				case "de":
					Fill(g, 0x000000, 0, 0, 30, 7);
					Fill(g, 0xDD0000, 0, 7, 30, 6.5f);
					Fill(g, 0xFFCE00, 0, 13.5f, 30, 6.5f);
					break;
				case "fr":
					Fill(g, 0x000091, 0, 0, 10, 20);
					Fill(g, 0xE1000F, 20, 0, 10, 20);
					break;
				case "ja":
					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush red = Brush(0xBC002D)) g.FillEllipse(red, 9, 4, 12, 12);
					break;
				case "ko":
					g.SmoothingMode = SmoothingMode.AntiAlias;
					DrawTrigram(g, 7.37f, 4.92f, -56.31f, false, false);
					DrawTrigram(g, 22.63f, 4.92f, 56.31f, true, false);
					DrawTrigram(g, 7.37f, 15.08f, 56.31f, false, true);
					DrawTrigram(g, 22.63f, 15.08f, -56.31f, true, true);
					// The trigrams are drawn first with their own saved transforms. The centre
					// circle is then drawn in a frame moved to the flag centre and rotated.
					g.TranslateTransform(15, 10);
					g.RotateTransform(33.69f);
					using (SolidBrush red = Brush(0xCD2E3A)) g.FillEllipse(red, -5, -5, 10, 10);
					using (SolidBrush blue = Brush(0x0047A0))
					using (GraphicsPath path = new GraphicsPath()) {
						path.AddArc(-5, -5, 10, 10, 0, 180);
						path.AddArc(-5, -2.5f, 5, 5, 180, -180);
						path.AddArc(0, -2.5f, 5, 5, 180, 180);
						path.CloseFigure();
						g.FillPath(blue, path);
					}
					break;
			}
		} finally { g.Restore(state); }
		// Drawn after Restore in device pixels. The alpha of 60 makes it a faint outline, and the
		// -1 keeps it inside r.
		using (Pen border = new Pen(Color.FromArgb(60, 50, 47, 62)))
			g.DrawRectangle(border, r.Left, r.Top, r.Width - 1, r.Height - 1);
	}

	/// <summary>
	/// Adds full alpha to a 24-bit RGB value; unchecked is needed because 0xFF000000 does not fit
	/// in an int.
	/// </summary>
	private static SolidBrush Brush(int rgb) { return new SolidBrush(Color.FromArgb(unchecked((int)0xFF000000) | rgb)); }

	private static void Fill(Graphics g, int rgb, float x, float y, float w, float h) {
		using (SolidBrush brush = Brush(rgb)) g.FillRectangle(brush, x, y, w, h);
	}

	private static void DrawTrigram(Graphics g, float x, float y, float angle, bool splitOuter, bool splitMiddle) {
		GraphicsState state = g.Save();
		try {
			g.TranslateTransform(x, y);
			g.RotateTransform(angle);
			for (int band = -1; band <= 1; band++) {
				// Bands -1, 0 and 1 sit 1.25 units apart, and each is 0.8333 tall, centred on its
				// offset.
				float top = band * 1.25f - 0.41666666f;
				bool broken = band == 0 ? splitMiddle : splitOuter;
				if (broken) {
					// A broken band is two 2.29-unit halves with a gap of 0.4167 in the centre;
					// together with the gap they span the same 5 units as a solid band.
					g.FillRectangle(Brushes.Black, -2.5f, top, 2.2916667f, 0.8333333f);
					g.FillRectangle(Brushes.Black, 0.20833333f, top, 2.2916667f, 0.8333333f);
				} else g.FillRectangle(Brushes.Black, -2.5f, top, 5, 0.8333333f);
			}
		} finally { g.Restore(state); }
	}

	private static void Star(Graphics g, Brush brush, float x, float y, float radius, double angle) {
		PointF[] points = new PointF[10];
		for (int i = 0; i < points.Length; i++) {
			// Ten points 36 degrees apart alternate between the outer radius and 0.382 of it. An
			// angle of -π/2 puts the first tip straight up, because y grows downward.
			double a = angle + i * Math.PI / 5;
			float r = i % 2 == 0 ? radius : radius * 0.382f;
			points[i] = new PointF(x + r * (float)Math.Cos(a), y + r * (float)Math.Sin(a));
		}
		g.FillPolygon(brush, points);
	}
}
