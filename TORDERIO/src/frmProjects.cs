using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmProjects - form for entering and editing a project: name, engineer, dates, comments and
    /// the units the project's data is shown in.
    /// </summary>
    public partial class frmProjects : System.Windows.Forms.Form, IFADDataSectionForms
    {
        #region member variables
        private CProject m_Project;
        private bool m_NewProject;
        // Set while the controls are filled, so that filling them does not mark the project dirty.
        private bool m_UpdatingForm;
        #endregion

        #region events

        /// <summary>
        /// The events are static, so subscribers receive saved projects from every instance of
        /// this form.
        /// </summary>
        public delegate void AddProjectEventHandler(CProject AddProjectEventData);
        public static event AddProjectEventHandler AddProjectEvent;
        public delegate void UpdateProjectEventHandler(CProject UpdateProjectEventData);
        public static event UpdateProjectEventHandler UpdateProjectEvent;

        #endregion

        #region Constructor

        public frmProjects()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }
        private void RaiseAddProjectEvent()
        {
            if (AddProjectEvent != null)
            {
                AddProjectEvent(m_Project);
            }
        }
        private void RaiseUpdateProjectEvent()
        {
            if (UpdateProjectEvent != null)
            {
                UpdateProjectEvent(m_Project);
            }
        }
        #endregion

        #region interface implementation

        public void Init()
        {
            this.m_Project = null;
        }

        /// <summary>
        /// A null project starts a new one, engineered by the engineer named in the settings.
        /// </summary>
        public void LoadData(CFADDataSection Project)
        {
            if (Project == null)
            {
                m_Project = new CProject(false);
                m_Project.Engineer = CSettings.Get.EngineerName;
                m_NewProject = true;
                m_Project.DirtyFlag = true;
            }
            else
            {
                m_Project = (CProject)Project;
                m_NewProject = false;
            }
            this.UpdateControls(m_Project, true);
        }

        public CFADDataSection GetData()
        {
            if (!m_Project.DirtyFlag && m_NewProject) return null;
            return m_Project;
        }

        public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            CProject Project = (CProject)DataSection;
            m_UpdatingForm = true;
            if (updateWritableFields)
            {
                this.txtProjectName.Text = Project.ProjectName;
                this.txtEngineer.Text = Project.Engineer;
                this.dtpStartDate.Value = Project.StartTime;
                this.txtComments.Text = Project.Comments;
                this.cboUnits.SelectedIndex = (int)Project.Units < this.cboUnits.Items.Count ? (int)Project.Units : 0;
            }
            this.dtpModifiedDate.Value = Project.ModifiedTime;
            m_UpdatingForm = false;
        }

        public void UnloadControls(CFADDataSection DataSection)
        {
            CProject Project = (CProject)DataSection;
            Project.ProjectName = this.txtProjectName.Text.Trim();
            Project.Engineer = this.txtEngineer.Text.Trim();
            Project.StartTime = this.dtpStartDate.Value;
            Project.ModifiedTime = DateTime.Now;
            Project.Comments = this.txtComments.Text;
            // The combo lists the MeasurementUnits values in order: project setting, English, Metric.
            Project.Units = (MeasurementUnits)this.cboUnits.SelectedIndex;
        }

        public bool ValidateData(CFADDataSection DataSection)
        {
            string error = GetValidationError((CProject)DataSection);
            if (error != null)
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return error == null;
        }

        /// <summary>
        /// The message ValidateData shows, or null when the entry is valid.
        /// </summary>
        internal string GetValidationError(CProject p)
        {
            string error = null;
            if (p.ProjectName == "")
                error = "Please enter a Project name.";
            else if (p.ProjectName == "Unnamed")
                error = "Please enter a new project name.";
            else if (!CSystemState.IsAlphanumeric(p.ProjectName))
                error = "Project name contains illegal non-alphanumeric characters.";
            else if (IsNameUsed(p.ProjectName))
                error = "Project name is already used. Please select another.";
            else if (p.Engineer == "")
                error = "Please enter the Engineer's name.";
            else if (!CSystemState.IsAlphanumeric(p.Engineer))
                error = "Engineer name contains illegal non-alphanumeric characters.";
            return error;
        }

        public void FinishedWithForm()
        {
            Hide();
            //don't dispose/destroy the form as it will get reused
        }

        /// <summary>
        /// Exact comparison against every other project; the project being edited is skipped.
        /// </summary>
        private bool IsNameUsed(string Name)
        {
            foreach (KeyValuePair<long, CProject> pair in CSystemState.ProjectCollection)
            {
                if (Name == pair.Value.ProjectName && pair.Value != m_Project)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region button click handlers

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // With nothing changed, the form closes with OK and raises no event.
            if (m_Project.DirtyFlag)
            {
                // The edit is checked on a copy, so a refused edit leaves the project untouched.
                CProject edited = new CProject(false);
                UnloadControls(edited);
                if (!ValidateData(edited))
                {
                    return;
                }
                UnloadControls(m_Project);
                if (m_NewProject)
                {
                    RaiseAddProjectEvent();
                }
                else
                {
                    RaiseUpdateProjectEvent();
                }
            }
            FinishedWithForm();
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            FinishedWithForm();
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        private void field_Changed(object sender, EventArgs e)
        {
            if (!m_UpdatingForm && m_Project != null)
            {
                m_Project.DirtyFlag = true;
            }
        }

        private void frmProjects_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Shown without LoadData (the "New Project" menu item): start a new project.
                if (m_Project == null)
                {
                    LoadData(null);
                }
                CSystemState.CenterForm(this);
                this.DialogResult = DialogResult.None;//cancel out of a previously-left dialog result state
            }
            else
            {
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void frmProjects_Activated(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }
    }
}
