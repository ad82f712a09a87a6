using System.Windows.Controls;

namespace EvraDor.Controls
{
    /// <summary>
    /// Interaction logic for CategoryTree.xaml
    /// </summary>
    public partial class CategoryTree : UserControl
    {
        public CategoryTree()
        {
            InitializeComponent();
        }
    }
}
