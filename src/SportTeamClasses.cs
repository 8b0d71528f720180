/*
 * Edits a sport class: its name, its active flag, and which time lines it uses on each weekday.
 * Every time line read from the store is listed once in each of seven day tree lists. The
 * scheduler storage holds the working selection as appointments in the current week, each tagged
 * with its IdSchedule. When a day popup opens, the ticks for that day are rebuilt from its
 * appointments; when it closes, its appointments are replaced by the ticked lines and the ticks
 * are cleared. Save writes the class, then writes a schedule entry for every time line on every
 * day, marking as active those that have an appointment.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using Microsoft.ApplicationBlocks.Data;
using AccessLogic;
using AccessLogic.AccessEntities;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;


namespace Access.Track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class SportTeamClasses : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Main form reference set through SetFormMainReference.
        /// </summary>
        public FormMain _main;
        string previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.RadioGroup radioGroupAction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSportTeamClasses;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditMon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlMon;
        private DevExpress.XtraTreeList.TreeList treeListMon;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditShowInactiveTZs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditThu;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditWed;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditTue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditSun;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditSat;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditFri;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlTue;
        private DevExpress.XtraTreeList.TreeList treeListTue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlWed;
        private DevExpress.XtraTreeList.TreeList treeListWed;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlThu;
        private DevExpress.XtraTreeList.TreeList treeListThu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlFri;
        private DevExpress.XtraTreeList.TreeList treeListFri;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlSat;
        private DevExpress.XtraTreeList.TreeList treeListSat;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlSun;
        private DevExpress.XtraTreeList.TreeList treeListSun;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

        private AccessTrack acTrack;
        /// <summary>
        /// True once a day popup has closed since the current class was loaded; loading a class
        /// resets it to false.
        /// </summary>
        private bool scheduleUpdated;

        /// <summary>
        /// acTrack is assigned before the two reads that follow, because both getAllTimeLine and
        /// the list filler use it. Selecting index 0 last puts the control into "new class" mode.
        /// </summary>
        public SportTeamClasses(AccessTrack acTrackRef)
        {
            InitializeComponent();
            this.acTrack = acTrackRef;
            this.getAllTimeLine();
            this.checkEditShowInactiveTZs_CheckedChanged(this, EventArgs.Empty);
            this.radioGroupAction.SelectedIndex = 0;
        }

        private TreeList[] dayTrees
        {
            // A new array is built on each access, ordered Sunday to Saturday, so an index is also
            // the DayOfWeek value: Sunday 0, Monday 1, through Saturday 6.
            get { return new TreeList[] { treeListSun, treeListMon, treeListTue, treeListWed, treeListThu, treeListFri, treeListSat }; }
        }

        private DayOfWeek dayOf(object popupContainerEdit)
        {
            // Relies on each popup's first child control being that day's tree list. A popup whose
            // child is not in dayTrees gives IndexOf −1, which casts to a DayOfWeek with no name.
            return (DayOfWeek)Array.IndexOf(this.dayTrees, ((PopupContainerEdit)popupContainerEdit).Properties.PopupControl.Controls[0]);
        }

        public void SetFormMainReference(FormMain fm)
        {
            this._main = fm;
        }

        #region hourpolicy methods
        /// <summary>
        /// Enables or disables the seven day popup containers together and shows the whole day,
        /// 00:00 to 23:59, in the scheduler. It is driven by the Active check box, so an inactive
        /// class cannot have its days edited.
        /// </summary>
        private void loadSchedule(bool enable)
        {
            // BeginUpdate and EndUpdate batch the changes, so the scheduler redraws once at the
            // end.
            this.schedulerControl1.BeginUpdate();
            foreach (DayOfWeek weekDay in Enum.GetValues(typeof(DayOfWeek)))
            {
                switch (weekDay)
                {
                    case DayOfWeek.Sunday:
                        popupContainerControlSun.Enabled = enable;
                        break;
                    case DayOfWeek.Monday:
                        popupContainerControlMon.Enabled = enable;
                        break;
                    case DayOfWeek.Tuesday:
                        popupContainerControlTue.Enabled = enable;
                        break;
                    case DayOfWeek.Wednesday:
                        popupContainerControlWed.Enabled = enable;
                        break;
                    case DayOfWeek.Thursday:
                        popupContainerControlThu.Enabled = enable;
                        break;
                    case DayOfWeek.Friday:
                        popupContainerControlFri.Enabled = enable;
                        break;
                    case DayOfWeek.Saturday:
                        popupContainerControlSat.Enabled = enable;
                        break;
                    default:
                        break;
                }
            }
            schedulerControl1.DayView.VisibleTime = new TimeOfDayInterval(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 0));
            this.schedulerControl1.EndUpdate();
        }

        /// <summary>
        /// Turns every line of one day's tree into a Schedules entry, whether it is ticked or not.
        /// The entry takes the line's id, the tolerance as GraceTime, and the start and end of its
        /// interval. Every entry starts inactive with MaxPunches 0; the caller decides Actived.
        /// </summary>
        private SchedulesCollection GetSchedulesCollection(TreeList tl, DayOfWeek day)
        {
            SchedulesCollection schedules = new SchedulesCollection();
            ArrayList al = getTreeListNodes(tl);
            // The day is stored by its enum name, such as "Monday", which is the same form that
            // Enum.Parse reads back when a class is loaded.
            string weekDay = Enum.GetName(typeof(DayOfWeek),day);
            foreach (TreeListNode node in al)
            {
                // Lines without a positive IdSchedule are not saved.
                if (Convert.ToInt32(node.GetValue("IdSchedule")) > 0)
                {
                    Schedules sch = new Schedules();
                    sch.BD_ID = Convert.ToInt32(node.GetValue("IdSchedule"));
                    sch.Day = weekDay;
                    sch.Actived = false;
                    sch.GraceTime = Convert.ToInt32(node.GetValue("TolerancePeriod"));
                    sch.MaxPunches = 0;
                    TimeOfDayInterval tod = (TimeOfDayInterval)node.GetValue("TimeOfDay");
                    sch.BeginTime = tod.Start;
                    sch.EndTime = tod.End;
                    schedules.Add(sch);
                }
            }

            return schedules;
        }

        /// <summary>Adds to apbc the time lines ticked in the day lists, and clears the ticks.</summary>
        private void loadSchedulesFromTreelist(DevExpress.XtraScheduler.AppointmentBaseCollection apbc)
        {
            // Walks every day list, not only the one that just closed, so a tick left in any list
            // is added under that list's day.
            foreach (TreeList tl in this.dayTrees)
                foreach (TreeListNode node in getTreeListNodes(tl))
                    if (node.Checked)
                    {
                        TimeOfDayInterval tod = (TimeOfDayInterval)node.GetValue("TimeOfDay");
                        // Places the appointment in the Sunday-started week containing today. For
                        // example, if today is Wednesday (3) and the list is Monday's (index 1),
                        // AddDays(−2) gives this week's Monday.
                        DateTime date = DateTime.Today.AddDays(Array.IndexOf(this.dayTrees, tl) - (int)DateTime.Today.DayOfWeek);
                        Appointment appointment = new Appointment(date + tod.Start, date + tod.End, Convert.ToString(node.GetValue("Name")));
                        appointment.CustomFields["IdSchedule"] = node.GetValue("IdSchedule");
                        apbc.Add(appointment);
                        // Clearing the tick after copying keeps a line from being added twice by a
                        // later call.
                        node.Checked = false;
                    }
        }

        /// <summary>
        /// Collects the appointments whose start falls on dow into a separate collection. This lets
        /// callers remove them from storage while iterating, and because every appointment is
        /// placed in the current week, the weekday alone identifies it.
        /// </summary>
        private DevExpress.XtraScheduler.AppointmentBaseCollection
            GetAppointmentsCollection(DayOfWeek dow)
        {
            AppointmentBaseCollection apbc = new AppointmentBaseCollection();
            foreach (Appointment appointment in this.schedulerControl1.Storage.Appointments)
                if (appointment.Start.DayOfWeek == dow)
                    apbc.Add(appointment);
            return apbc;
        }
        
        
        /// <summary>
        /// Copies only the top-level nodes; getAllTimeLine appends every node without a parent, so
        /// that is all of them.
        /// </summary>
        private ArrayList getTreeListNodes(TreeList tl)
        {
            ArrayList al = new ArrayList();
            foreach (TreeListNode node in tl.Nodes)
            {
                al.Add(node);
            }
            return al;
        }

        /// <summary>Whether time lines were picked since the class was read, or it is new.</summary>
        private bool HasScheduleUpdated()
        {
            return this.scheduleUpdated || this.radioGroupAction.SelectedIndex == 0;
        }
        
        #endregion

        /// <summary>
        /// Clears the lists first so that a repeated call does not duplicate nodes. Every time line
        /// is then appended to all seven lists in the same order, so a line sits at the same
        /// position on each day.
        /// </summary>
        private void getAllTimeLine()
        {
            this.clearTreeLists();
            foreach (DataRow row in this.acTrack.ReadSportTimeLines().Rows)
                foreach (TreeList tl in this.dayTrees)
                    tl.AppendNode(new object[] { row["BD_ID"], new TimeOfDayInterval((TimeSpan)row["BeginTime"], (TimeSpan)row["EndTime"]), row["Name"], row["TolerancePeriod"] }, null);
        }

        /// <summary>Before the day's own Closed handler clears the ticks, they become the day's appointments.</summary>
        private void popupContainerEditDay_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Iterates a copy from GetAppointmentsCollection, so removing from the storage does
            // not alter the collection being enumerated.
            foreach (Appointment appointment in this.GetAppointmentsCollection(this.dayOf(sender)))
                this.schedulerControl1.Storage.Appointments.Remove(appointment);
            this.loadSchedulesFromTreelist(this.schedulerControl1.Storage.Appointments);
            // Any close of a day popup counts as a change, even when the ticks are the same as
            // before.
            this.scheduleUpdated = true;
        }

        /// <summary>
        /// Re-ticks the lines that already have an appointment on this day, so the popup opens
        /// showing the current selection.
        /// </summary>
        private void popupContainerEditDay_Popup(object sender, EventArgs e)
        {
            setTreeListToLastSelected(this.dayOf(sender).ToString());
        }

        /// <summary>
        /// Leaves Monday's list unticked, so the next Popup shows only what is rebuilt from the
        /// appointments; each of the following day handlers does the same for its own list.
        /// </summary>
        private void popupContainerEditMon_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in this.treeListMon.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditSun_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListSun.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditTue_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListTue.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditWed_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListWed.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditThu_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListThu.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditFri_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListFri.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void popupContainerEditSat_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            foreach (TreeListNode node in treeListSat.Nodes)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void setImageData(TreeList tl)
        {
            tl.Invalidate();
        }

        /// <summary>
        /// Index 0 means a new class: the lookup is hidden, and the class is marked active, which
        /// also enables the day popups through CheckStateChanged. Any other index means editing a
        /// class picked in the lookup. Neither branch clears the name or the appointments.
        /// </summary>
        private void radioGroupAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.radioGroupAction.SelectedIndex == 0)
            {
                this.lookUpEditSportTeamClasses.Visible = false;
                this.checkEditActive.Checked = true;
                layoutControlGroup3.Text = "New Time Line";
            }
            else
            {
                this.lookUpEditSportTeamClasses.Visible = true;
                this.lookUpEditSportTeamClasses.Focus();
                layoutControlGroup3.Text = "Edit Time Line";
            }
        }
        
        /// <summary>
        /// Enables or disables the day popups to match the Active flag.
        /// </summary>
        private void checkEditActive_CheckStateChanged(object sender, EventArgs e)
        {
            this.loadSchedule(this.checkEditActive.Checked);
        }
       
        /// <summary>
        /// Flips the visibility of a fixed set of items, so a second double-click restores the
        /// previous layout.
        /// </summary>
        private void separatorControl1_DoubleClick(object sender, EventArgs e)
        {
            this.layoutControlItem5.Visible = (this.layoutControlItem5.Visible) ? false : true;
            this.layoutControlItem14.Visible = (this.layoutControlItem14.Visible) ? false : true;
            this.layoutControlItem15.Visible = (this.layoutControlItem15.Visible) ? false : true;
            this.layoutControlItem16.Visible = (this.layoutControlItem16.Visible) ? false : true;
            this.layoutControlItem13.Visible = (this.layoutControlItem13.Visible) ? false : true;

            this.radioGroupAction.Visible = (this.radioGroupAction.Visible) ? false : true;
            this.layoutControlItem1.Visible = (this.layoutControlItem1.Visible) ? false : true;
            this.lookUpEditSportTeamClasses.Visible = (this.lookUpEditSportTeamClasses.Visible) ? false : true;
            this.layoutControlItem2.Visible = (this.layoutControlItem2.Visible) ? false : true;
            // The group caption is shown only when the toggle has just made layoutControlItem5
            // visible.
            if (this.layoutControlItem5.Visible == true)
            {
                this.layoutControlGroup2.Text = "Edit Time Line";
                this.layoutControlGroup2.TextVisible = true;
            }
            else
            {
                this.layoutControlGroup2.Text = "";
                this.layoutControlGroup2.TextVisible = false;
            }
        }

        /// <summary>
        /// Reloads the class list, passing the check box state and today's date to the reader. It
        /// then resets the selection to 0, so no earlier choice is kept.
        /// </summary>
        private void checkEditShowInactiveTZs_CheckedChanged(object sender, EventArgs e)
        {
            this.lookUpEditSportTeamClasses.Properties.DataSource = this.acTrack.ReadSportClasses(this.checkEditShowInactiveTZs.Checked, DateTime.Today);
            this.lookUpEditSportTeamClasses.Properties.ValueMember = "BD_ID";
            this.lookUpEditSportTeamClasses.Properties.DisplayMember = "Name";
            
            this.lookUpEditSportTeamClasses.EditValue = 0;
             
        }

        /// <summary>
        /// Empties all seven day lists before the time lines are appended again.
        /// </summary>
        private void clearTreeLists()
        {
            //clear the schedule checklist
            this.treeListMon.Nodes.Clear();
            this.treeListSun.Nodes.Clear();
            this.treeListTue.Nodes.Clear();
            this.treeListWed.Nodes.Clear();
            this.treeListThu.Nodes.Clear();
            this.treeListFri.Nodes.Clear();
            this.treeListSat.Nodes.Clear();
        }

        /// <summary>
        /// Drops every appointment, removing the working selection for all days at once.
        /// </summary>
        private void clearSchedulerControllers()
        {
            this.schedulerControl1.Storage.Appointments.Clear();
        }

        /// <summary>
        /// Does the same as popupContainerEditDay_Popup for Monday, with the day given by name.
        /// </summary>
        private void popupContainerEditMon_Popup(object sender, EventArgs e)
        {
            setTreeListToLastSelected("Monday");
        }

        /// <summary>
        /// Only sets ticks and never clears them; it relies on the Closed handlers having left the
        /// list unticked. Equals on boxed values matches only when the type and the value are the
        /// same, so an int id and a long id with the same number do not match.
        /// </summary>
        private void setTreeListToLastSelected(string weekDay)
        {
            DayOfWeek day = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), weekDay);
            foreach (Appointment appointment in this.GetAppointmentsCollection(day))
                foreach (TreeListNode node in this.dayTrees[(int)day].Nodes)
                    if (Equals(node.GetValue("IdSchedule"), appointment.CustomFields["IdSchedule"]))
                        node.Checked = true;
        }

        /// <summary>
        /// The scheduler is cleared before the null check, so picking no class leaves an empty
        /// schedule.
        /// </summary>
        private void lookUpEditSportTeamClasses_EditValueChanged(object sender, EventArgs e)
        {
            DataRowView row = this.lookUpEditSportTeamClasses.GetSelectedDataRow() as DataRowView;
            this.clearSchedulerControllers();
            if (row == null)
                return;
            this.textEditName.Text = Convert.ToString(row["Name"]);
            this.checkEditActive.Checked = Convert.ToBoolean(row["Active"]);
            // Each stored row ticks the line whose id equals TimeLineId in the list for its Day.
            // Enum.Parse throws if Day is not a DayOfWeek name.
            foreach (DataRow schedule in this.acTrack.ReadSportClassSchedules(Convert.ToInt32(row["BD_ID"])).Rows)
                foreach (TreeListNode node in this.dayTrees[(int)Enum.Parse(typeof(DayOfWeek), (string)schedule["Day"])].Nodes)
                    if (Equals(node.GetValue("IdSchedule"), schedule["TimeLineId"]))
                        node.Checked = true;
            // Turns those ticks into this week's appointments and clears the ticks again, the same
            // way closing a popup does.
            this.loadSchedulesFromTreelist(this.schedulerControl1.Storage.Appointments);
            // A freshly loaded class counts as unchanged, so saving it without opening a day popup
            // leaves its schedules untouched.
            this.scheduleUpdated = false;
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            bool updated = this.HasScheduleUpdated();
            // An id of 0 is passed for a new class; otherwise the id is the selected lookup value.
            // The returned id is used for the schedules and for reselecting the class.
            int id = this.acTrack.SaveSportClass(this.radioGroupAction.SelectedIndex == 0 ? 0 : Convert.ToInt32(this.lookUpEditSportTeamClasses.EditValue), this.textEditName.Text.Trim(), this.checkEditActive.Checked);
            if (updated)
            {
                SchedulesCollection schedules = new SchedulesCollection();
                foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                    foreach (Schedules sch in this.GetSchedulesCollection(this.dayTrees[(int)day], day))
                    {
                        foreach (Appointment appointment in this.GetAppointmentsCollection(day))
                            sch.Actived |= Equals(appointment.CustomFields["IdSchedule"], sch.BD_ID);
                        schedules.Add(sch);
                    }
                // Schedules are written only when HasScheduleUpdated allowed it, that is, for a
                // new class or after a popup change.
                this.acTrack.SaveSportClassSchedules(id, schedules);
            }
            XtraMessageBox.Show("Aula guardada.");
            // Reloads the class list so that a new or renamed class appears. This resets the
            // selection to 0, and the next two lines then switch to edit mode and select the saved
            // id.
            this.checkEditShowInactiveTZs_CheckedChanged(sender, e);
            this.radioGroupAction.SelectedIndex = 1;
            this.lookUpEditSportTeamClasses.EditValue = id;
        }
    }
}
