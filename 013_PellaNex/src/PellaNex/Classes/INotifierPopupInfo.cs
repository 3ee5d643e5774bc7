/*
 * Base popup form that keeps display settings for derived notifier windows. Interval, pitch and
 * timeout sit in protected fields behind public properties, and a public field holds a reference
 * to the main form. ShowInfo is an empty virtual method for subclasses to override.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Fenrofen.General;
using Fenrofen.BussinessEntity;

namespace PellaNex.Classes
{
    public class INotifierPopupInfo : System.Windows.Forms.Form
    {
        const int kNumberOfClocks = 5;
        const int kNumberOfDays = 5;
        const int kNumberOfCuurency = 4;

        protected int nInterval = 50;
        protected bool bHide = false;
        protected bool bFinished = false;

        protected int nPitch = 4;
        protected int nTimeOut = 10;

        public frmMain mMainForm;

        ///////// For PopUp Infos

        public int TimeOut
        {
            // The setter stores seconds as milliseconds and the getter divides back with integer
            // division, so setting 5 stores 5000 and reads 5, while a stored 1500 reads as 1.
            get {return nTimeOut / 1000;}
            set {nTimeOut = value*1000;}
        }

        public int Pitch
        {
            get {return nPitch;}
            set {nPitch = value;}
        }

        public int Interval
        {
            get {return nInterval;}
            set {nInterval = value;}
        }

        ///////////// Base Methods

        public INotifierPopupInfo()
        {
        }

        public virtual void ShowInfo()
        {
        }
    }

}
