using System;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// First run: the user picks the home country and city. On OK they become the home location
    /// in GlobalEntity; frmMain writes the settings when it closes.
    /// </summary>
    public class frmHomeLocation : frmBaseLocation
    {
        private ResourceManager rm;

        public frmHomeLocation()
            : base()
        {
            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            this.lblSelectLocation.Text = rm.GetString("strlblHomeLocation");
            this.btnOK.Text = rm.GetString("strbtnOK");
            this.btnCancel.Text = rm.GetString("strbtnCancel");
        }

        /// <summary>
        /// A home location needs a city, chosen or typed.
        /// </summary>
        protected override void btnOK_Click(object sender, System.EventArgs e)
        {
            if (this.cmbCities.SelectedValue == null && this.cmbCities.Text.Trim().Length == 0)
            {
                MessageBox.Show(rm.GetString("strmbInsertCity"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            base.btnOK_Click(sender, e);
        }

        protected override void SaveToProperties()
        {
            base.SaveToProperties();
            GlobalEntity.PrHomeCountryCode = this.PrCountryCode;
            GlobalEntity.PrHomeCityId = this.PrCityId;
        }
    }
}
