using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// RemovableItem.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class RemovableItem : UserControl
    {
        /// <summary>
        /// Patient Name
        /// </summary>
        public string PatientName
        {
            get { return tbPatientName.Text; }
            set { tbPatientName.Text = value; }
        }

        /// <summary>
        /// Patient ID
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public RemovableItem()
        {
            // Must run before PatientName is used, since it creates tbPatientName.
            InitializeComponent();
        }

        /// <summary>
        /// Removes this tag from its direct parent, which must be a Panel for the removal to work.
        /// </summary>
        private void imgRemoveMe_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            (this.Parent as System.Windows.Controls.Panel).Children.Remove(this);
        }
    }
}
