// Stand-in for Sunny.UI: thin subclasses of the WinForms controls that the plug-in uses, and BaseConfig<T>.
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UITabControl : TabControl { }
	public class UITextBox : TextBox { }
	public class UILabel : Label { }
	public class UISymbolButton : Button { }
	public class UICheckBox : CheckBox { }
	public class UIComboBox : ComboBox { }
	public class UIIntegerUpDown : NumericUpDown { }
	public class UIProcessBar : ProgressBar { }

	public class BaseConfig<T> where T : new()
	{
		public static T Current { get; } = new T();
	}

	/// <summary>
	/// A dialog whose OK and Cancel buttons end it with DialogResult.OK and Cancel.
	/// </summary>
	public class UIEditForm : Form
	{
		public UIEditForm()
		{
			var ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
