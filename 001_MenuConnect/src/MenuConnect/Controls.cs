using System.Windows.Forms;

namespace MenuConnect
{
	public class ListViewNF : ListView { }
	public class ImageGroupBox : GroupBox { }
	public class CustomTextBox : TextBox { }
	public class LineControl : Control { }
	public class FlickerFreePanel : Panel { }
	public class FlickerFreeUserControl : UserControl { }
	public class ImageComboBox : ComboBox { }
}
