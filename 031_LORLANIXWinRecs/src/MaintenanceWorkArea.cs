/*
 * Hosts one work-area control at a time in a panel that fills the space left over by an optional
 * progress bar, message view, navigation panel and status bar. Each Build overload calls Clear
 * first, which detaches the handlers of the previously hosted control and empties the panel. It
 * then docks the new control and wires its events: progress maximum and value go to the progress
 * panel, and message show and hide go to the message view. Only the IMaintenanceWorkAreaType
 * overload also sets the bar visibility, from that control's own flags; the other overloads leave
 * visibility as it was.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using LORLANIX.WinRecs.EditEngineControls;
using Panel = System.Windows.Forms.Panel;

namespace LORLANIX.WinRecs
{
  public class MaintenanceWorkArea : UserControl
  {
    private IContainer components;
    private ImageList ilstMessageTypes;
    private SmartStatusBar ssbProgress;
    private ProgressPanel progressPanel1;
    private Panel pnlWorkArea;
    private Splitter splitMessage;
    private Panel pnlMessage;
    private MaintenanceMessageView maintenanceMessageView1;
    private Panel pnlNavigation;
    private MaintenanceNavigation maintenanceNavigation1;
    private SmartStatusBar ssbStatus;

    public MaintenanceWorkArea()
    {
      InitializeComponent();

      maintenanceNavigation1.UpdateMaintenanceNavigation += new UpdateMaintenanceNavigationEventHandler(maintenanceNavigation_UpdateMaintenanceNavigation);
    }

    /// <summary>
    /// Assigned on every Build(IMaintenanceWorkAreaType) call, including when the argument is null.
    /// </summary>
    private IMaintenanceWorkAreaType MaintenanceWorkAreaType { get; set; }
    private cMaintenanceStatusBarProcessor MaintenanceStatusBarProcessor { get; set; }

    /// <summary>
    /// Removing a handler with a newly built delegate works because delegates compare equal by
    /// target and method, so each handler attached by Build is detached; the removed controls are
    /// not disposed here.
    /// </summary>
    public void Clear()
    {
      maintenanceMessageView1.Clear();

      foreach (Control previousControl in this.pnlWorkArea.Controls)
      {
        IMaintenanceWorkAreaType previousWorkAreaType = previousControl as IMaintenanceWorkAreaType;
        if (previousWorkAreaType != null)
        {
          previousWorkAreaType.MaintenanceProgressUpdateMaximum -= new MaintenanceProgressUpdateMaximumEvent(maintenanceWorkAreaType_MaintenanceProgressUpdateMaximum);
          previousWorkAreaType.MaintenanceProgressUpdateValue   -= new MaintenanceProgressUpdateValueEvent(maintenanceWorkAreaType_MaintenanceProgressUpdateValue);
          previousWorkAreaType.MaintenanceMessageShow           -= new MaintenanceMessageShowEvent(maintenanceWorkAreaType_MaintenanceMessageShow);
          previousWorkAreaType.MaintenanceMessageHide           -= new MaintenanceMessageHideEvent(maintenanceWorkAreaType_MaintenanceMessageHide);
          previousWorkAreaType.MaintenanceFieldFocus            -= new MaintenanceInputFocusEvent(maintenanceWorkAreaType_MaintenanceFieldFocus);
        }

        IOptionType previousOptionType = previousControl as IOptionType;
        if (previousOptionType != null)
        {
          previousOptionType.MaintenanceMessageShow -= new MaintenanceMessageShowEvent(maintenanceWorkAreaType_MaintenanceMessageShow);
          previousOptionType.MaintenanceMessageHide -= new MaintenanceMessageHideEvent(maintenanceWorkAreaType_MaintenanceMessageHide);
        }
      }

      this.pnlWorkArea.Controls.Clear();
    }

    /// <summary>
    /// Attaches no event handlers, so a plain control hosted this way cannot report progress or
    /// messages.
    /// </summary>
    public void Build(Control control)
    {
      Clear();

      control.Dock = DockStyle.Fill;
      control.Visible = true;

      this.pnlWorkArea.Controls.Add(control);

      control.Dock = DockStyle.Fill;
      control.Visible = true;
    }

    /// <summary>
    /// The option type must also be a Control or the cast throws; only its message events are
    /// wired, not progress.
    /// </summary>
    public void Build(IOptionType optionType)
    {
      Clear();

      Control maintenanceWorkAreaTypeAsControl = (Control)optionType;

      maintenanceWorkAreaTypeAsControl.Dock    = DockStyle.Fill;
      maintenanceWorkAreaTypeAsControl.Visible = true;

      optionType.MaintenanceMessageShow += new MaintenanceMessageShowEvent(maintenanceWorkAreaType_MaintenanceMessageShow);
      optionType.MaintenanceMessageHide += new MaintenanceMessageHideEvent(maintenanceWorkAreaType_MaintenanceMessageHide);

      this.pnlWorkArea.Controls.Add(maintenanceWorkAreaTypeAsControl);
    }

    /// <summary>
    /// A null argument still clears the panel and the stored type, but the bar visibility stays as
    /// it was.
    /// </summary>
    public void Build(IMaintenanceWorkAreaType maintenanceWorkAreaType)
    {
      Clear();

      this.MaintenanceWorkAreaType = maintenanceWorkAreaType;

      if (maintenanceWorkAreaType == null)
      {
        return;
      }

      this.ssbProgress.Visible  = maintenanceWorkAreaType.VisibleProgressBar;
      this.pnlMessage.Visible   = maintenanceWorkAreaType.VisibleMessageView;
      this.splitMessage.Visible = maintenanceWorkAreaType.VisibleMessageView;
      this.ssbStatus.Visible    = maintenanceWorkAreaType.VisibleStatusBar;

      Control maintenanceWorkAreaTypeAsControl = (Control)maintenanceWorkAreaType;

      maintenanceWorkAreaTypeAsControl.Dock    = DockStyle.Fill;
      maintenanceWorkAreaTypeAsControl.Visible = true;
       
      maintenanceWorkAreaType.MaintenanceProgressUpdateMaximum += new MaintenanceProgressUpdateMaximumEvent(maintenanceWorkAreaType_MaintenanceProgressUpdateMaximum);
      maintenanceWorkAreaType.MaintenanceProgressUpdateValue   += new MaintenanceProgressUpdateValueEvent(maintenanceWorkAreaType_MaintenanceProgressUpdateValue);
      maintenanceWorkAreaType.MaintenanceMessageShow           += new MaintenanceMessageShowEvent(maintenanceWorkAreaType_MaintenanceMessageShow);
      maintenanceWorkAreaType.MaintenanceMessageHide           += new MaintenanceMessageHideEvent(maintenanceWorkAreaType_MaintenanceMessageHide);
      maintenanceWorkAreaType.MaintenanceFieldFocus            += new MaintenanceInputFocusEvent(maintenanceWorkAreaType_MaintenanceFieldFocus);

      this.pnlWorkArea.Controls.Add(maintenanceWorkAreaTypeAsControl);
    }

    public int ValueProgressBar
    {
      get { return progressPanel1.Value; }
      set
      {
        progressPanel1.Value = value;

        // DoEvents lets the bar repaint while a long operation updates it on the UI thread, and it
        // also processes other queued input in the middle of the update.
        Application.DoEvents();
      }
    }

    public int MaximumProgressBar
    {
      get { return progressPanel1.Maximum; }
      set { progressPanel1.Maximum = value; }
    }

    public bool VisibleProgressBar
    {
      get { return this.ssbProgress.Visible; }
      set { this.ssbProgress.Visible = value; }
    }

    public bool VisibleNavigationBar
    {
      get { return this.pnlNavigation.Visible; }
      set { this.pnlNavigation.Visible = value; }
    }

    public bool VisibleMessageView
    {
      get { return this.pnlMessage.Visible; }
      set
      {
        this.pnlMessage.Visible   = value;
        // The splitter follows the message panel so it is never shown without it.
        this.splitMessage.Visible = value;
      }
    }

    public bool VisibleStatusBar
    {
      get { return this.ssbStatus.Visible; }
      set { this.ssbStatus.Visible = value; }
    }

    /// <summary>
    /// Lets the host post a message directly, by the same path that the hosted control's
    /// MaintenanceMessageShow event takes.
    /// </summary>
    public void AddMessage(string maintenanceInputControl, string messageKey, string messageText)
    {
      this.maintenanceMessageView1.ShowMessage(maintenanceInputControl, messageKey, messageText);
    }

    public void HideMessage(string messageKey)
    {
      this.maintenanceMessageView1.HideMessage(messageKey);
    }

    // Event
    private void maintenanceNavigation_UpdateMaintenanceNavigation(eMaintenanceNavigation maintenanceNavigation)
    {
    }

    private void maintenanceWorkAreaType_MaintenanceProgressUpdateMaximum(int maximum)
    {
      this.MaximumProgressBar = maximum;
    }

    private void maintenanceWorkAreaType_MaintenanceProgressUpdateValue(int value)
    {
      this.ValueProgressBar = value;
    }

    private void maintenanceWorkAreaType_MaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
    {
      this.maintenanceMessageView1.ShowMessage(maintenanceInputControl, messageKey, messageText);
    }

    private void maintenanceWorkAreaType_MaintenanceMessageHide(string messageKey)
    {
      this.maintenanceMessageView1.HideMessage(messageKey);
    }

    private void maintenanceWorkAreaType_MaintenanceFieldFocus(MaintenanceInputBox maintenanceInputControl)
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The fill panel is added first; WinForms docks later-added controls first, so the top and
    /// bottom docked bars are laid out before pnlWorkArea takes the remaining space.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintenanceWorkArea));
      this.ilstMessageTypes = new ImageList(this.components);
      this.ssbProgress = new SmartStatusBar(this.components);
      this.progressPanel1 = new ProgressPanel();
      this.pnlWorkArea = new Panel();
      this.splitMessage = new Splitter();
      this.pnlMessage = new Panel();
      this.maintenanceMessageView1 = new MaintenanceMessageView();
      this.pnlNavigation = new Panel();
      this.maintenanceNavigation1 = new MaintenanceNavigation();
      this.ssbStatus = new SmartStatusBar(this.components);
      ((ISupportInitialize)(this.ssbProgress)).BeginInit();
      this.pnlMessage.SuspendLayout();
      this.pnlNavigation.SuspendLayout();
      ((ISupportInitialize)(this.ssbStatus)).BeginInit();
      this.SuspendLayout();
      // 
      // ilstMessageTypes
      // 
      this.ilstMessageTypes.ImageStream = ((ImageListStreamer)(resources.GetObject("ilstMessageTypes.ImageStream")));
      this.ilstMessageTypes.TransparentColor = System.Drawing.Color.Transparent;
      this.ilstMessageTypes.Images.SetKeyName(0, "0_info24.png");
      this.ilstMessageTypes.Images.SetKeyName(1, "1_Question24.png");
      this.ilstMessageTypes.Images.SetKeyName(2, "1_Question24.png");
      this.ilstMessageTypes.Images.SetKeyName(3, "3_exception24.png");
      this.ilstMessageTypes.Images.SetKeyName(4, "4_critical24_2.png");
      this.ilstMessageTypes.Images.SetKeyName(5, "5_error24.png");
      this.ilstMessageTypes.Images.SetKeyName(6, "6_warn24.png");
      // 
      // ssbProgress
      // 
      this.ssbProgress.Dock = DockStyle.Top;
      this.ssbProgress.Items.AddRange(new SmartItem[] { this.progressPanel1 });
      this.ssbProgress.Location = new System.Drawing.Point(0, 0);
      this.ssbProgress.Name = "ssbProgress";
      this.ssbProgress.Size = new System.Drawing.Size(608, 23);
      this.ssbProgress.TabIndex = 63;
      this.ssbProgress.Visible = false;
      // 
      // progressPanel1
      // 
      this.progressPanel1.Name = "progressPanel1";
      // 
      // pnlWorkArea
      // 
      this.pnlWorkArea.AutoScroll = true;
      this.pnlWorkArea.Dock = DockStyle.Fill;
      this.pnlWorkArea.Location = new System.Drawing.Point(0, 23);
      this.pnlWorkArea.Name = "pnlWorkArea";
      this.pnlWorkArea.Size = new System.Drawing.Size(608, 342);
      this.pnlWorkArea.TabIndex = 68;
      // 
      // splitMessage
      // 
      this.splitMessage.Dock = DockStyle.Bottom;
      this.splitMessage.Location = new System.Drawing.Point(0, 365);
      this.splitMessage.Name = "splitMessage";
      this.splitMessage.Size = new System.Drawing.Size(608, 3);
      this.splitMessage.TabIndex = 67;
      this.splitMessage.TabStop = false;
      this.splitMessage.Visible = false;
      // 
      // pnlMessage
      // 
      this.pnlMessage.Controls.Add(this.maintenanceMessageView1);
      this.pnlMessage.Dock = DockStyle.Bottom;
      this.pnlMessage.Location = new System.Drawing.Point(0, 368);
      this.pnlMessage.Name = "pnlMessage";
      this.pnlMessage.Size = new System.Drawing.Size(608, 58);
      this.pnlMessage.TabIndex = 66;
      this.pnlMessage.Visible = false;
      // 
      // maintenanceMessageView1
      // 
      this.maintenanceMessageView1.Dock = DockStyle.Fill;
      this.maintenanceMessageView1.Location = new System.Drawing.Point(0, 0);
      this.maintenanceMessageView1.Name = "maintenanceMessageView1";
      this.maintenanceMessageView1.Size = new System.Drawing.Size(608, 58);
      this.maintenanceMessageView1.TabIndex = 0;
      // 
      // pnlNavigation
      // 
      this.pnlNavigation.AutoScroll = true;
      this.pnlNavigation.Controls.Add(this.maintenanceNavigation1);
      this.pnlNavigation.Dock = DockStyle.Bottom;
      this.pnlNavigation.Location = new System.Drawing.Point(0, 426);
      this.pnlNavigation.Name = "pnlNavigation";
      this.pnlNavigation.Size = new System.Drawing.Size(608, 54);
      this.pnlNavigation.TabIndex = 65;
      this.pnlNavigation.Visible = false;
      // 
      // maintenanceNavigation1
      // 
      this.maintenanceNavigation1.Dock = DockStyle.Fill;
      this.maintenanceNavigation1.Location = new System.Drawing.Point(0, 0);
      this.maintenanceNavigation1.Name = "maintenanceNavigation1";
      this.maintenanceNavigation1.Size = new System.Drawing.Size(608, 54);
      this.maintenanceNavigation1.TabIndex = 44;
      this.maintenanceNavigation1.Visible = false;
      // 
      // ssbStatus
      // 
      this.ssbStatus.Location = new System.Drawing.Point(0, 480);
      this.ssbStatus.Name = "ssbStatus";
      this.ssbStatus.Size = new System.Drawing.Size(608, 23);
      this.ssbStatus.TabIndex = 64;
      // 
      // MaintenanceWorkArea
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.pnlWorkArea);
      this.Controls.Add(this.splitMessage);
      this.Controls.Add(this.pnlMessage);
      this.Controls.Add(this.pnlNavigation);
      this.Controls.Add(this.ssbStatus);
      this.Controls.Add(this.ssbProgress);
      this.Name = "MaintenanceWorkArea";
      this.Size = new System.Drawing.Size(608, 503);
      ((ISupportInitialize)(this.ssbProgress)).EndInit();
      this.pnlMessage.ResumeLayout(false);
      this.pnlNavigation.ResumeLayout(false);
      ((ISupportInitialize)(this.ssbStatus)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
