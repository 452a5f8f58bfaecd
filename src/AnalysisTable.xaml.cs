/*
 * Holds a title and minimum, maximum and average values as string dependency properties on a user
 * control, so code, styles or data binding can set them. The values are stored as text, not
 * numbers, so callers format them before assigning.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace CalleTro.Charts
{
    /// <summary>
    /// AnalysisTable.xaml 的交互逻辑
    /// </summary>
    public partial class AnalysisTable : UserControl
    {
        /// <summary>
        /// The registered name "TitleName" must match the wrapper property's name for XAML bindings
        /// to resolve. Its default is an empty string.
        /// </summary>
        public static readonly DependencyProperty TitleNameProperty = DependencyProperty.Register("TitleName", typeof(string), typeof(AnalysisTable), new PropertyMetadata(""));
        /// <summary>
        /// This is registered without metadata, so the value is null until set. MaxValue and
        /// AverageValue behave the same way.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(string), typeof(AnalysisTable) );
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(string), typeof(AnalysisTable)   );
        public static readonly DependencyProperty AverageValueProperty = DependencyProperty.Register("AverageValue", typeof(string), typeof(AnalysisTable)   );

        public AnalysisTable()
        {
            // Loads the control's markup; named elements from the XAML exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// The wrapper only forwards to GetValue/SetValue. WPF bindings and styles write the
        /// dependency property directly, so any extra logic added here would be skipped for them.
        /// </summary>
        public string TitleName
        {
            get
            {
                return (string)GetValue(TitleNameProperty);
            }
            set
            {
                SetValue(TitleNameProperty, value);
            }
        }

        public string MinValue
        {
            get
            {
                return (string)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }

        public string MaxValue
        {
            get
            {
                return (string)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        public string AverageValue
        {
            get
            {
                return (string)GetValue(AverageValueProperty);
            }
            set
            {
                SetValue(AverageValueProperty, value);
            }
        }


    }
}
