/*
 * Shows asset reservations from the TAM_AssetReservation table in a grid and a scheduler that
 * share one data table, and sends scheduler actions back to the database. InitView links the grid
 * to the scheduler, and updateScheduler rebinds the scheduler after each grid focus change, add,
 * edit or delete. Dragging or resizing an appointment writes its new start and end straight to the
 * table, keyed by the appointment Id. Delete and edit requests go through gcAED_ARE, and the
 * scheduler's own create, delete and edit form are turned off.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Scheduler;
using DevExpress.Xpf.Scheduler.UI;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
  public partial class ViewARE : BasePageView
  {
    public ViewARE()
    {
      InitializeComponent();
      InitView();
    }

    public void InitView()
    {
      // The edit window is built with ProvenanceAppel set to ViewARE, and an empty
      // sChampsLienNoSeqParent, before InitGcAED runs, so the table exists when updateScheduler
      // binds to it.
      gcAED_ARE.AffDataTable = new AfficheDataTable_ARE() { sChampsLienNoSeqParent = "", IDxwFenetreAjMod = new dxwAjModARE() { ProvenanceAppel = Utility.FenetreDeProvenance.ViewARE } };
      gcAED_ARE.FocusedRowChanged += gcAED_ARE_FocusedRowChanged;
      gcAED_ARE.InitGcAED();
      updateScheduler();

      customAddReservationDefMenu.Glyph = new BitmapImage(new Uri("/Resources/Add_32.png", UriKind.Relative));
      customAddReservation.Glyph = new BitmapImage(new Uri("/Resources/Add_32.png", UriKind.Relative));
      customEditReservation.Glyph = new BitmapImage(new Uri("/Resources/Edit_32.png", UriKind.Relative));
      customDeleteReservation.Glyph = new BitmapImage(new Uri("/Resources/Delete_32.png", UriKind.Relative));

      schedulerControl1.EditAppointmentFormShowing += schedulerControl1_EditAppointmentFormShowing;
      schedulerControl1.AppointmentDrop += schedulerControl1_AppointmentDrop;
      schedulerControl1.AppointmentResized += schedulerControl1_AppointmentResized;
      this.PreviewKeyDown += ViewARE_PreviewKeyDown;

      if (App.bCustSetup_RefGridAuto)
      {
        // The timer is only created when the App.bCustSetup_RefGridAuto setting is on, and then it
        // refreshes the grid every five seconds (0 days, 0 h, 0 min, 5 s, 0 ms).
        DispatcherTimer refGridTimer = new DispatcherTimer();
        refGridTimer.Tick += refGridTimer_Tick;
        refGridTimer.Interval = new TimeSpan(0, 0, 0, 5, 0);
        refGridTimer.Start();
      }
    }

    private void refGridTimer_Tick(object sender, EventArgs e)
    {
      gcAED_ARE.View_gridCont.RefreshView(null, default(Utility.typeSelectionView));
    }

    private void schedulerControl1_AppointmentResized(object sender, DevExpress.XtraScheduler.AppointmentResizeEventArgs e)
    {
      UpdateEditedApmt(e.EditedAppointment);
    }

    private void UpdateEditedApmt(DevExpress.XtraScheduler.Appointment apmt)
    {
      DateTime dateDebut = apmt.Start;
      DateTime dateFin = apmt.End;
      // Stores the appointment's Start and End as areDateDebut and areDateFin on the row whose
      // areNoSeq equals the appointment Id; drop and resize both end up here.
      ManipulationsDBase.ExecuteQuery(string.Format("UPDATE TAM_AssetReservation SET areDateDebut = '{0}', areDateFin = '{1}' WHERE areNoSeq = {2}", Utility.FormatDateDBase(dateDebut, "D"), Utility.FormatDateDBase(dateFin, "D"), apmt.Id));
    }

    private void schedulerControl1_AppointmentDrop(object sender, DevExpress.XtraScheduler.AppointmentDragEventArgs e)
    {
      UpdateEditedApmt(e.EditedAppointment);
    }

    private void ViewARE_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      // PreviewKeyDown tunnels, so Delete pressed anywhere in the page, the grid included, deletes
      // the scheduler's selected appointments.
      if (e.Key == Key.Delete)
      {
        DeleteSelectedApmt();
      }
    }

    private void gcAED_ARE_FocusedRowChanged(object sender, EventArgs e)
    {
      updateScheduler();
    }

    private void updateScheduler()
    {
      // Sets the visible start to today at midnight, so a reservation on, say, 14 March 09:00
      // viewed that day is shown from 14 March 00:00.
      schedulerControl1.Start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0, 0);
      // Appointments and resources are both bound to the grid's current table, so the scheduler
      // shows the same rows the grid holds.
      schedulerControl1.Storage.AppointmentStorage.DataSource = gcAED_ARE.AffDataTable.DataTableEnCours;
      schedulerControl1.Storage.ResourceStorage.DataSource = gcAED_ARE.AffDataTable.DataTableEnCours;
      gcAED_ARE.View_gridCont.RefreshView(null, default(Utility.typeSelectionView));
      // Turning off built-in create and delete sends those actions to the custom menu items and
      // the Delete key, which go through gcAED_ARE.
      schedulerControl1.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
      schedulerControl1.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
    }

    private void schedulerControl1_EditAppointmentFormShowing(object sender, EditAppointmentFormEventArgs e)
    {
      // Cancels the scheduler's own form and opens the grid's edit for the first selected
      // appointment, then rebinds to show the result.
      e.Cancel = true;
      gcAED_ARE.Edit_Main("", Convert.ToInt32(schedulerControl1.SelectedAppointments[0].Id));
      updateScheduler();
    }

    private void schedulerControl1_PopupMenuShowing(object sender, SchedulerMenuEventArgs e)
    {
      // Removes the status and label submenus from the appointment menu; the default menu also
      // loses the recurring-appointment entry.
      if (e.Menu.Name == SchedulerMenuItemName.AppointmentMenu)
      {
        e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = SchedulerMenuItemName.StatusSubMenu });
        e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = SchedulerMenuItemName.LabelSubMenu });
      }
      if (e.Menu.Name == SchedulerMenuItemName.DefaultMenu)
      {
        e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = SchedulerMenuItemName.NewRecurringAppointment });
        e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = SchedulerMenuItemName.StatusSubMenu });
        e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = SchedulerMenuItemName.LabelSubMenu });
      }
    }

    private void customEditReservation_ItemClick(object sender, ItemClickEventArgs e)
    {
      gcAED_ARE.Edit_Main("", Convert.ToInt32(schedulerControl1.SelectedAppointments[0].Id));
      updateScheduler();
    }

    private void customDeleteReservation_ItemClick(object sender, ItemClickEventArgs e)
    {
      DeleteSelectedApmt();
    }

    private void DeleteSelectedApmt()
    {
      // Every selected appointment's Id is gathered so several reservations can be deleted in one
      // call; an empty selection skips the delete but still rebinds.
      List<int> lstNoSeq = new List<int>();
      foreach (DevExpress.XtraScheduler.Appointment apmt in schedulerControl1.SelectedAppointments)
      {
        lstNoSeq.Add(Convert.ToInt32(apmt.Id));
      }
      if (lstNoSeq != null && lstNoSeq.Count > 0)
        gcAED_ARE.Delete_Main(lstNoSeq);
      updateScheduler();
    }

    private void customAddReservation_ItemClick(object sender, ItemClickEventArgs e)
    {
      DevExpress.XtraScheduler.TimeInterval interval = schedulerControl1.SelectedInterval;
      // The selected interval becomes the default start and end of the new row, with milliseconds
      // dropped: a start at 09:30:00.250 gives 09:30:00.
      gcAED_ARE.AffDataTable.LCD.GetChampsDBaseFromNomChamps("areDateDebut").ValeurParDefautAjout = new DateTime(interval.Start.Year, interval.Start.Month, interval.Start.Day, interval.Start.Hour, interval.Start.Minute, interval.Start.Second);
      gcAED_ARE.AffDataTable.LCD.GetChampsDBaseFromNomChamps("areDateFin").ValeurParDefautAjout = new DateTime(interval.End.Year, interval.End.Month, interval.End.Day, interval.End.Hour, interval.End.Minute, interval.End.Second);
      gcAED_ARE.Add_Main();
      updateScheduler();
    }

    private void biSupprimerReservationExpire_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (DXMessageBox.Show(MultiLang.ml.ml_string(1761, "Êtes-vous certain de vouloir supprimer toutes les réservations expirées?"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
      {
        // Runs only after the Yes answer and removes every reservation whose areDateFin is before
        // the current time, then rebinds the scheduler.
        ManipulationsDBase.ExecuteQuery(string.Format("DELETE FROM TAM_AssetReservation WHERE areDateFin < '{0}'", Utility.FormatDateDBase(DateTime.Now, "D")));
        updateScheduler();
      }
    }
  }
}
