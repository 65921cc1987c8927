/*
 * Shows one project-info record in a WPF user control and writes edits of its name, author,
 * version and description back into that record. Load binds the record, attaching a text-changed
 * handler to each editable box before filling every box from the record. Location and the three
 * dates are shown but get no handler. Each SET_PROJECT_INFO method hands one box and a reference
 * struct to ReferenceFileFunc.LayoutControl.
 */
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Windows;
using System.Windows.Controls;


namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for UserProjectInfo.xaml
    /// </summary>
    public partial class UserProjectInfo : UserControl
    {
        /// <summary>
        /// Set only by Load; the text-changed handlers write into whatever record this holds at the
        /// time.
        /// </summary>
        private LibrarySolution.ProjectInfo Data;
        public UserProjectInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are assigned with "=", so calling Load again replaces them, and the previously
        /// loaded record stops receiving edits.
        /// </summary>
        public void Load(LibrarySolution.ProjectInfo m_Data)
        {
            this.Data = m_Data;
            // The handler is attached before Text is filled in, so if setting Text raises it, it
            // only writes the same value back into the record.
            this.txtexName.EventTextChanged = t => { this.Data.ProjectName = t.Text; };
            this.txtexName.Text = this.Data.ProjectName;
            // Location has no handler, so typing here changes only the box, not the record.
            this.txtexLocation.Text = this.Data.ProjectLocation;

            this.txtexAuthor.EventTextChanged = t => { this.Data.ProjectAuthor = t.Text; };
            this.txtexAuthor.Text = this.Data.ProjectAuthor;

            // The dates are shown through their default ToString format and, like location, are
            // never written back.
            this.txtexCreateDate.Text = this.Data.ProjectCreateDate.ToString();
            this.txtexModifydate.Text = this.Data.ProjectModifyDate.ToString();
            this.txtexDownloadDate.Text = this.Data.ProjectDownloadDate.ToString();
            // Unlike the other handlers, this one reads the version box's own Text rather than the
            // argument passed to it.
            this.txtexVersion.EventTextChanged = t => { this.Data.ProjectVersion = this.txtexVersion.Text; };
            this.txtexVersion.Text = this.Data.ProjectVersion;
            this.txtdesc.EventTextChanged = t => { this.Data.ProjectDescription = t.Text; };
            this.txtdesc.Text = this.Data.ProjectDescription;
        }
        /// <summary>
        /// A null struct returns without touching the box. Any exception from LayoutControl is
        /// discarded, so the caller is never told whether the layout applied. The other
        /// SET_PROJECT_INFO methods follow the same pattern.
        /// </summary>
        public void SET_PROJECT_INFO_ProjectName(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexName, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectAuthor(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexAuthor, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectLocation(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexLocation, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectCreateDate(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexCreateDate, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectModifyDate(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexModifydate, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectDownloadDate(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexDownloadDate, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectVersion(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexVersion, data);
            }
            catch
            { }


        }
        public void SET_PROJECT_INFO_ProjectDescription(LibrarySolution.ReferenceStruct data)
        {

            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtdesc, data);
            }
            catch
            { }
        }
    }
}
