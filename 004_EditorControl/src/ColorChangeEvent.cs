namespace EditorControl
{
	/// <summary>
	/// Handler of ColorPickerDialog.AfterColorChangeEvent; the sender is the dialog.
	/// </summary>
	public delegate void ColorChangeEvent(object sender, ColorChangeEventArgs e);
}
