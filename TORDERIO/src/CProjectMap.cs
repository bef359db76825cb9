/*
 * Holds one link between a project and a structure as three long identifiers: the link's own ID,
 * the project's ID and the structure's ID. Each identifier can be read and changed through a
 * matching property.
 */
namespace TORDERIO
{
    public class CProjectMap
    {
        #region Member Declarations
        private long m_ProjectMapID;
        private long m_ProjectID;
        private long m_StructureID;
        #endregion

        #region Constructors
        public CProjectMap()
        {

        }

        /// <summary>
        /// Sets only the project and structure, leaving the link's own ID at zero, the default for
        /// a long field.
        /// </summary>
        public CProjectMap( long projectID, long structureID )
        {
            m_ProjectID = projectID;
            m_StructureID = structureID;
        }

        /// <summary>
        /// Sets all three identifiers, for a link whose own ID is already known.
        /// </summary>
        public CProjectMap( long mapID, long projectID, long structureID )
        {
            m_ProjectMapID = mapID;
            m_ProjectID = projectID;
            m_StructureID = structureID;
        }
        #endregion

        #region Database Interactions
        public void Init()
        {
        }

        public void Close()
        {
        }

        public void Add()
        {
        }

        public void Save()
        {
        }

        public void Delete()
        {
        }
        #endregion

        #region Properities
        public long ProjectMapID
        {
            get { return m_ProjectMapID; }
            set { m_ProjectMapID = value; }
        }

        public long ProjectID
        {
            get { return m_ProjectID; }
            set { m_ProjectID = value; }
        }

        public long StructureID
        {
            get { return m_StructureID; }
            set { m_StructureID = value; }
        }
        #endregion
    }
}
