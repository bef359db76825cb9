/*
 * Shows a small dialog of three stacked buttons, each opening a modal licensing dialog and then
 * possibly reloading the license through CToolControl.ReloadLicense with the same arguments. The
 * online path reloads only when its dialog reports success, while the manual and network-location
 * paths reload whenever their dialog closes. InitializeComponent builds the layout in code and is
 * called from the constructor.
 */
using CloudControlledNetworkLicensing;
using com.garravan.Client.Sample;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO {
  public class frmAddingLicense : Form {
    //---- Private Members ---------------------------------------------
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Button activateButton;
    private Button ActivateManuallyButton;
    private Button FromLocalNetwork;

    //---- Constructor -------------------------------------------------
    public frmAddingLicense() {
      InitializeComponent();
    } //-frmAddingLicense



    /***********************************************
    * Event
    * Button 'activateButton' was clicked
    ***********************************************/
    private void activateButton_Click( object sender, EventArgs e ) {
      // The form passes itself to the online dialog; the successful flag is checked only after
      // ShowDialog returns.
      using ( OnlineActivationForm dlg = new OnlineActivationForm( this ) ) {
        dlg.ShowDialog();
        if ( dlg.successful ) {
          CToolControl.ReloadLicense( false, null, CToolControl.ToolName.INVALID );
        }
      }
    } // activateButton_Click



    /**********************************************
    * Event
    * Button 'ActivateManuallyButton' was clicked
    **********************************************/
    private void ActivateManuallyButton_Click( object sender, EventArgs e ) {
      using ( ManualActivationForm dlg = new ManualActivationForm() ) {
        dlg.ShowDialog();
        // The reload runs however the manual dialog was closed, including cancellation.
        CToolControl.ReloadLicense( false, null, CToolControl.ToolName.INVALID );
      }
    } // ActivateManuallyButton_Click



    /**********************************************
    * Event
    * Opens a cloud licence session
    **********************************************/
    private void btn_Cloud_Liccense_Click( object sender, EventArgs e ) {
      // The license is not reloaded after this session dialog closes.
      using ( frmOpenCloudSession dlg = new frmOpenCloudSession() ) {
        dlg.ShowDialog();
      }
    } // btn_Cloud_Liccense_Click


    private void FromLocalNetwork_Click( object sender, EventArgs e ) {
      using ( NetworkLicenseBrowseForm dlg = new NetworkLicenseBrowseForm() ) {
        dlg.ShowDialog();
        CToolControl.ReloadLicense( false, null, CToolControl.ToolName.INVALID );
      }
    }


    /// <summary>
    /// The designer container is released only when disposing is true; the base Form then releases
    /// its controls.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if ( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }


    /// <summary>
    /// Layout stays suspended while the buttons go into a one-column table of three 60-pixel rows
    /// (180 of the 184-pixel client height). Each 200x40 button has no anchor, so it stays centred
    /// in its cell.
    /// </summary>
    private void InitializeComponent() {
      tableLayoutPanel1 = new TableLayoutPanel();
      activateButton = new Button();
      ActivateManuallyButton = new Button();
      FromLocalNetwork = new Button();
      tableLayoutPanel1.SuspendLayout();
      SuspendLayout();

      // tableLayoutPanel1
      tableLayoutPanel1.ColumnCount = 1;
      tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel1.Controls.Add( activateButton, 0, 0 );
      tableLayoutPanel1.Controls.Add( ActivateManuallyButton, 0, 1 );
      tableLayoutPanel1.Controls.Add( FromLocalNetwork, 0, 2 );
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new Point( 0, 0 );
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 3;
      tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Absolute, 60F ) );
      tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Absolute, 60F ) );
      tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Absolute, 60F ) );
      tableLayoutPanel1.Size = new Size( 313, 184 );
      tableLayoutPanel1.TabIndex = 0;

      // activateButton
      activateButton.Anchor = AnchorStyles.None;
      activateButton.Location = new Point( 56, 10 );
      activateButton.Name = "activateButton";
      activateButton.Size = new Size( 200, 40 );
      activateButton.TabIndex = 1;
      activateButton.Text = "Activate Online";
      activateButton.UseVisualStyleBackColor = true;
      activateButton.Click += activateButton_Click;

      // ActivateManuallyButton
      ActivateManuallyButton.Anchor = AnchorStyles.None;
      ActivateManuallyButton.Location = new Point( 56, 70 );
      ActivateManuallyButton.Name = "ActivateManuallyButton";
      ActivateManuallyButton.Size = new Size( 200, 40 );
      ActivateManuallyButton.TabIndex = 7;
      ActivateManuallyButton.Text = "Activate Manually";
      ActivateManuallyButton.UseVisualStyleBackColor = true;
      ActivateManuallyButton.Click += ActivateManuallyButton_Click;

      // FromLocalNetwork
      FromLocalNetwork.Anchor = AnchorStyles.None;
      FromLocalNetwork.Location = new Point( 56, 132 );
      FromLocalNetwork.Name = "FromLocalNetwork";
      FromLocalNetwork.Size = new Size( 200, 40 );
      FromLocalNetwork.TabIndex = 8;
      FromLocalNetwork.Text = "License Files Location";
      FromLocalNetwork.UseVisualStyleBackColor = true;
      FromLocalNetwork.Click += FromLocalNetwork_Click;

      // frmAddingLicense
      AutoScaleDimensions = new SizeF( 6F, 13F );
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size( 313, 184 );
      Controls.Add( tableLayoutPanel1 );
      Name = "frmAddingLicense";
      Text = "Add GarraVan License";
      tableLayoutPanel1.ResumeLayout( false );
      ResumeLayout( false );
    }

  } //- Class
} //- Namespace
