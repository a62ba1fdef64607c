using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary> the main profile DataSet; LoadGalaxyProfile reads the profile's Settings.xml into it </summary>
        public GalaxyProfile Galaxy_Profile = new GalaxyProfile();

        /// <summary> post-back options of the profile (Post-Back Options\Settings.xml) </summary>
        public Post_Back_Options Galaxy_Profile_PostBackOptions = new Post_Back_Options();

        /// <summary> row 0 of Galaxy_Profile_PostBackOptions </summary>
        public static Post_Back_Options.FieldsRow ActiveProfilePostBackOptions;

        /// <summary> customs options of the profile (Customs Options\Settings.xml) </summary>
        public static Customs_Options Galaxy_Profile_CustomsOptions = new Customs_Options();

        /// <summary> row 0 of Galaxy_Profile_CustomsOptions </summary>
        public static Customs_Options.FieldsRow ActiveProfileCustomsOptions;

        /// <summary> batch print options of the order lookup source (Shipping List Settings.xml) </summary>
        public static Batch_Print_Options Galaxy_Profile_BatchPrintOptions = new Batch_Print_Options();

        /// <summary> row 0 of Galaxy_Profile_BatchPrintOptions; a new row, added when saved, until a source's options are loaded </summary>
        public static Batch_Print_Options.FieldsRow ActiveProfileBatchPrintOptions = Galaxy_Profile_BatchPrintOptions.Fields.NewFieldsRow();

        /// <summary> batch print grid options of the profile (Grid Settings 2.xml) </summary>
        public Batch_Print_Grid_Options Galaxy_Profile_BatchPrintGridOptions = new Batch_Print_Grid_Options();

        /// <summary> row 0 of Galaxy_Profile_BatchPrintGridOptions </summary>
        public static Batch_Print_Grid_Options.FieldsRow ActiveProfileBatchPrintGridOptions2;
    }
}
