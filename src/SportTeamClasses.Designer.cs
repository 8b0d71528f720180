using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Access.Track;

partial class SportTeamClasses
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupControl1 = new GroupControl();
        this.layoutControl1 = new LayoutControl();
        this.layoutControlGroup1 = new LayoutControlGroup();
        this.layoutControlGroup2 = new LayoutControlGroup();
        this.layoutControlGroup3 = new LayoutControlGroup();
        this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage();
        this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
        this.radioGroupAction = new RadioGroup();
        this.lookUpEditSportTeamClasses = new LookUpEdit();
        this.checkEditShowInactiveTZs = new CheckEdit();
        this.textEditName = new TextEdit();
        this.checkEditActive = new CheckEdit();
        this.separatorControl1 = new SeparatorControl();
        this.simpleButtonSave = new SimpleButton();
        this.simpleButtonCancel = new SimpleButton();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
        this.popupContainerEditMon = new PopupContainerEdit();
        this.popupContainerControlMon = new PopupContainerControl();
        this.treeListMon = new TreeList();
        this.treeListColumnId = new TreeListColumn();
        this.treeListColumnType = new TreeListColumn();
        this.treeListColumnName = new TreeListColumn();
        this.treeListColumnNumber = new TreeListColumn();
        this.popupContainerEditTue = new PopupContainerEdit();
        this.popupContainerControlTue = new PopupContainerControl();
        this.treeListTue = new TreeList();
        this.treeListColumn1 = new TreeListColumn();
        this.treeListColumn2 = new TreeListColumn();
        this.treeListColumn3 = new TreeListColumn();
        this.treeListColumn4 = new TreeListColumn();
        this.popupContainerEditWed = new PopupContainerEdit();
        this.popupContainerControlWed = new PopupContainerControl();
        this.treeListWed = new TreeList();
        this.treeListColumn5 = new TreeListColumn();
        this.treeListColumn6 = new TreeListColumn();
        this.treeListColumn7 = new TreeListColumn();
        this.treeListColumn8 = new TreeListColumn();
        this.popupContainerEditThu = new PopupContainerEdit();
        this.popupContainerControlThu = new PopupContainerControl();
        this.treeListThu = new TreeList();
        this.treeListColumn9 = new TreeListColumn();
        this.treeListColumn10 = new TreeListColumn();
        this.treeListColumn11 = new TreeListColumn();
        this.treeListColumn12 = new TreeListColumn();
        this.popupContainerEditFri = new PopupContainerEdit();
        this.popupContainerControlFri = new PopupContainerControl();
        this.treeListFri = new TreeList();
        this.treeListColumn13 = new TreeListColumn();
        this.treeListColumn14 = new TreeListColumn();
        this.treeListColumn15 = new TreeListColumn();
        this.treeListColumn16 = new TreeListColumn();
        this.popupContainerEditSat = new PopupContainerEdit();
        this.popupContainerControlSat = new PopupContainerControl();
        this.treeListSat = new TreeList();
        this.treeListColumn17 = new TreeListColumn();
        this.treeListColumn18 = new TreeListColumn();
        this.treeListColumn19 = new TreeListColumn();
        this.treeListColumn20 = new TreeListColumn();
        this.popupContainerEditSun = new PopupContainerEdit();
        this.popupContainerControlSun = new PopupContainerControl();
        this.treeListSun = new TreeList();
        this.treeListColumn21 = new TreeListColumn();
        this.treeListColumn22 = new TreeListColumn();
        this.treeListColumn23 = new TreeListColumn();
        this.treeListColumn24 = new TreeListColumn();
        this.layoutControlItem1 = new LayoutControlItem();
        this.layoutControlItem2 = new LayoutControlItem();
        this.layoutControlItem3 = new LayoutControlItem();
        this.layoutControlItem4 = new LayoutControlItem();
        this.layoutControlItem5 = new LayoutControlItem();
        this.layoutControlItem6 = new LayoutControlItem();
        this.layoutControlItem7 = new LayoutControlItem();
        this.layoutControlItem8 = new LayoutControlItem();
        this.layoutControlItem9 = new LayoutControlItem();
        this.layoutControlItem10 = new LayoutControlItem();
        this.layoutControlItem11 = new LayoutControlItem();
        this.layoutControlItem12 = new LayoutControlItem();
        this.layoutControlItem13 = new LayoutControlItem();
        this.layoutControlItem14 = new LayoutControlItem();
        this.layoutControlItem15 = new LayoutControlItem();
        this.layoutControlItem16 = new LayoutControlItem();
        this.emptySpaceItem1 = new EmptySpaceItem();
        this.emptySpaceItem2 = new EmptySpaceItem();
        this.emptySpaceItem3 = new EmptySpaceItem();
        this.groupControl1.Controls.Add(this.layoutControl1);
        this.groupControl1.Dock = DockStyle.Fill;
        this.groupControl1.Text = "Aulas e horários";
        this.layoutControl1.Dock = DockStyle.Fill;
        this.layoutControl1.Root = this.layoutControlGroup1;
        this.schedulerControl1.Storage = this.schedulerStorage1;
        this.radioGroupAction.Properties.Items.AddRange(new RadioGroupItem[] {
        new RadioGroupItem(0, "Nova"),
        new RadioGroupItem(1, "Editar")});
        this.radioGroupAction.SelectedIndexChanged += new EventHandler(this.radioGroupAction_SelectedIndexChanged);
        this.lookUpEditSportTeamClasses.EditValueChanged += new EventHandler(this.lookUpEditSportTeamClasses_EditValueChanged);
        this.checkEditShowInactiveTZs.Properties.Caption = "Mostrar inativas";
        this.checkEditShowInactiveTZs.CheckedChanged += new EventHandler(this.checkEditShowInactiveTZs_CheckedChanged);
        this.checkEditActive.Properties.Caption = "Ativa";
        this.checkEditActive.CheckStateChanged += new EventHandler(this.checkEditActive_CheckStateChanged);
        this.popupContainerEditMon.Properties.PopupControl = this.popupContainerControlMon;
        this.popupContainerEditMon.Popup += new EventHandler(this.popupContainerEditMon_Popup);
        this.popupContainerEditMon.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditMon.Closed += new ClosedEventHandler(this.popupContainerEditMon_Closed);
        this.popupContainerControlMon.Controls.Add(this.treeListMon);
        this.treeListMon.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumnId,
        this.treeListColumnType,
        this.treeListColumnName,
        this.treeListColumnNumber});
        this.treeListMon.Dock = DockStyle.Fill;
        this.treeListMon.OptionsView.ShowCheckBoxes = true;
        this.treeListColumnId.FieldName = "IdSchedule";
        this.treeListColumnType.FieldName = "TimeOfDay";
        this.treeListColumnName.FieldName = "Name";
        this.treeListColumnNumber.FieldName = "TolerancePeriod";
        this.treeListColumnName.VisibleIndex = 0;
        this.popupContainerEditTue.Properties.PopupControl = this.popupContainerControlTue;
        this.popupContainerEditTue.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditTue.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditTue.Closed += new ClosedEventHandler(this.popupContainerEditTue_Closed);
        this.popupContainerControlTue.Controls.Add(this.treeListTue);
        this.treeListTue.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn1,
        this.treeListColumn2,
        this.treeListColumn3,
        this.treeListColumn4});
        this.treeListTue.Dock = DockStyle.Fill;
        this.treeListTue.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn1.FieldName = "IdSchedule";
        this.treeListColumn2.FieldName = "TimeOfDay";
        this.treeListColumn3.FieldName = "Name";
        this.treeListColumn4.FieldName = "TolerancePeriod";
        this.treeListColumn3.VisibleIndex = 0;
        this.popupContainerEditWed.Properties.PopupControl = this.popupContainerControlWed;
        this.popupContainerEditWed.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditWed.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditWed.Closed += new ClosedEventHandler(this.popupContainerEditWed_Closed);
        this.popupContainerControlWed.Controls.Add(this.treeListWed);
        this.treeListWed.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn5,
        this.treeListColumn6,
        this.treeListColumn7,
        this.treeListColumn8});
        this.treeListWed.Dock = DockStyle.Fill;
        this.treeListWed.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn5.FieldName = "IdSchedule";
        this.treeListColumn6.FieldName = "TimeOfDay";
        this.treeListColumn7.FieldName = "Name";
        this.treeListColumn8.FieldName = "TolerancePeriod";
        this.treeListColumn7.VisibleIndex = 0;
        this.popupContainerEditThu.Properties.PopupControl = this.popupContainerControlThu;
        this.popupContainerEditThu.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditThu.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditThu.Closed += new ClosedEventHandler(this.popupContainerEditThu_Closed);
        this.popupContainerControlThu.Controls.Add(this.treeListThu);
        this.treeListThu.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn9,
        this.treeListColumn10,
        this.treeListColumn11,
        this.treeListColumn12});
        this.treeListThu.Dock = DockStyle.Fill;
        this.treeListThu.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn9.FieldName = "IdSchedule";
        this.treeListColumn10.FieldName = "TimeOfDay";
        this.treeListColumn11.FieldName = "Name";
        this.treeListColumn12.FieldName = "TolerancePeriod";
        this.treeListColumn11.VisibleIndex = 0;
        this.popupContainerEditFri.Properties.PopupControl = this.popupContainerControlFri;
        this.popupContainerEditFri.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditFri.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditFri.Closed += new ClosedEventHandler(this.popupContainerEditFri_Closed);
        this.popupContainerControlFri.Controls.Add(this.treeListFri);
        this.treeListFri.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn13,
        this.treeListColumn14,
        this.treeListColumn15,
        this.treeListColumn16});
        this.treeListFri.Dock = DockStyle.Fill;
        this.treeListFri.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn13.FieldName = "IdSchedule";
        this.treeListColumn14.FieldName = "TimeOfDay";
        this.treeListColumn15.FieldName = "Name";
        this.treeListColumn16.FieldName = "TolerancePeriod";
        this.treeListColumn15.VisibleIndex = 0;
        this.popupContainerEditSat.Properties.PopupControl = this.popupContainerControlSat;
        this.popupContainerEditSat.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditSat.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditSat.Closed += new ClosedEventHandler(this.popupContainerEditSat_Closed);
        this.popupContainerControlSat.Controls.Add(this.treeListSat);
        this.treeListSat.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn17,
        this.treeListColumn18,
        this.treeListColumn19,
        this.treeListColumn20});
        this.treeListSat.Dock = DockStyle.Fill;
        this.treeListSat.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn17.FieldName = "IdSchedule";
        this.treeListColumn18.FieldName = "TimeOfDay";
        this.treeListColumn19.FieldName = "Name";
        this.treeListColumn20.FieldName = "TolerancePeriod";
        this.treeListColumn19.VisibleIndex = 0;
        this.popupContainerEditSun.Properties.PopupControl = this.popupContainerControlSun;
        this.popupContainerEditSun.Popup += new EventHandler(this.popupContainerEditDay_Popup);
        this.popupContainerEditSun.Closed += new ClosedEventHandler(this.popupContainerEditDay_Closed);
        this.popupContainerEditSun.Closed += new ClosedEventHandler(this.popupContainerEditSun_Closed);
        this.popupContainerControlSun.Controls.Add(this.treeListSun);
        this.treeListSun.Columns.AddRange(new TreeListColumn[] {
        this.treeListColumn21,
        this.treeListColumn22,
        this.treeListColumn23,
        this.treeListColumn24});
        this.treeListSun.Dock = DockStyle.Fill;
        this.treeListSun.OptionsView.ShowCheckBoxes = true;
        this.treeListColumn21.FieldName = "IdSchedule";
        this.treeListColumn22.FieldName = "TimeOfDay";
        this.treeListColumn23.FieldName = "Name";
        this.treeListColumn24.FieldName = "TolerancePeriod";
        this.treeListColumn23.VisibleIndex = 0;
        this.separatorControl1.DoubleClick += new EventHandler(this.separatorControl1_DoubleClick);
        this.simpleButtonSave.Text = "Guardar";
        this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
        this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlGroup2,
        this.layoutControlGroup3,
        this.layoutControlItem16,
        this.layoutControlItem3,
        this.layoutControlItem8});
        this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem9});
        this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlItem7,
        this.layoutControlItem5,
        this.layoutControlItem6,
        this.layoutControlItem12,
        this.layoutControlItem11,
        this.layoutControlItem10,
        this.layoutControlItem15,
        this.layoutControlItem14,
        this.layoutControlItem13});
        this.layoutControlItem1.Control = this.radioGroupAction;
        this.layoutControlItem2.Control = this.lookUpEditSportTeamClasses;
        this.layoutControlItem2.Location = new Point(200, 0);
        this.layoutControlItem2.Text = "Aula";
        this.layoutControlItem9.Control = this.checkEditShowInactiveTZs;
        this.layoutControlItem9.Location = new Point(400, 0);
        this.layoutControlItem7.Control = this.textEditName;
        this.layoutControlItem7.Text = "Nome";
        this.layoutControlItem5.Control = this.checkEditActive;
        this.layoutControlItem6.Control = this.popupContainerEditMon;
        this.layoutControlItem6.Text = "Segunda";
        this.layoutControlItem12.Control = this.popupContainerEditTue;
        this.layoutControlItem12.Text = "Terça";
        this.layoutControlItem11.Control = this.popupContainerEditWed;
        this.layoutControlItem11.Text = "Quarta";
        this.layoutControlItem10.Control = this.popupContainerEditThu;
        this.layoutControlItem10.Text = "Quinta";
        this.layoutControlItem15.Control = this.popupContainerEditFri;
        this.layoutControlItem15.Text = "Sexta";
        this.layoutControlItem14.Control = this.popupContainerEditSat;
        this.layoutControlItem14.Text = "Sábado";
        this.layoutControlItem13.Control = this.popupContainerEditSun;
        this.layoutControlItem13.Text = "Domingo";
        this.layoutControlItem16.Control = this.separatorControl1;
        this.layoutControlItem3.Control = this.schedulerControl1;
        this.layoutControlItem8.Control = this.simpleButtonSave;
        this.Controls.Add(this.groupControl1);
    }
}
