// Stand-in for the library's BarButtonFlasher: every IntervalleVerifEnSec seconds it runs ReqConditionFlash (a COUNT) and, while
// the count is above 0, makes the ribbon button BBI flash between its own image and ImgAltBtnRappels every IntervalleFlashEnMS ms.
using System;
using System.Data.OleDb;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;

namespace ZalteLinCommon
{
    public class BarButtonFlasher
    {
        private readonly DispatcherTimer timerVerif = new DispatcherTimer();
        private readonly DispatcherTimer timerFlash = new DispatcherTimer();
        private BarButtonItem bbi;
        private ImageSource imageOriginale;
        private string reqConditionFlash;

        public BarButtonFlasher()
        {
            timerVerif.Tick += (s, e) => ForceVerif();
            timerFlash.Tick += (s, e) => bbi.Glyph = bbi.Glyph == ImgAltBtnRappels ? imageOriginale : ImgAltBtnRappels;
            IntervalleFlashEnMS = 500;
            IntervalleVerifEnSec = 30;
        }

        public BarButtonItem BBI
        {
            get => bbi;
            set
            {
                ArreterFlash();
                bbi = value;
                imageOriginale = value?.Glyph;
                Demarrer();
            }
        }

        public ImageSource ImgAltBtnRappels { get; set; }

        public string ReqConditionFlash
        {
            get => reqConditionFlash;
            set
            {
                reqConditionFlash = value;
                Demarrer();
            }
        }

        public int IntervalleFlashEnMS
        {
            get => (int)timerFlash.Interval.TotalMilliseconds;
            set => timerFlash.Interval = TimeSpan.FromMilliseconds(value);
        }

        public int IntervalleVerifEnSec
        {
            get => (int)timerVerif.Interval.TotalSeconds;
            set => timerVerif.Interval = TimeSpan.FromSeconds(value);
        }

        // Vérifie la condition tout de suite : le bouton clignote si elle compte au moins une rangée, sinon il reprend son image.
        public void ForceVerif()
        {
            if (bbi == null || string.IsNullOrEmpty(reqConditionFlash))
                return;
            bool bFlash;
            try
            {
                bFlash = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn(reqConditionFlash)) > 0;
            }
            catch (OleDbException)
            {
                bFlash = false;
            }
            if (!bFlash)
                ArreterFlash();
            else if (!timerFlash.IsEnabled)
                timerFlash.Start();
        }

        private void Demarrer()
        {
            if (bbi == null || string.IsNullOrEmpty(reqConditionFlash))
                return;
            if (!timerVerif.IsEnabled)
                timerVerif.Start();
            ForceVerif();
        }

        private void ArreterFlash()
        {
            timerFlash.Stop();
            if (bbi != null)
                bbi.Glyph = imageOriginale;
        }
    }
}
