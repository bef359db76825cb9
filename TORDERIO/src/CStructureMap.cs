/*
 * Holds one link between a structure and a case as three long identifiers: the link's own ID, the
 * structure's ID and the case's ID. Each identifier can be read and changed through a matching
 * property.
 */
namespace TORDERIO
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class CStructureMap
    {
        #region Member Declarations
        private long m_StructureMapID;
        private long m_StructureID;
        private long m_CaseID;
        #endregion

        #region Constructors
        public CStructureMap()
        { 

        }

        /// <summary>
        /// Sets only the structure and case, leaving the link's own ID at zero, the default for a
        /// long field.
        /// </summary>
        public CStructureMap(long structureID, long caseID)
        {
            m_StructureID = structureID;
            m_CaseID = caseID;
        }

        /// <summary>
        /// Sets all three identifiers, for a link whose own ID is already known.
        /// </summary>
        public CStructureMap(long mapID, long structureID, long caseID)
        {
            m_StructureMapID = mapID;
            m_StructureID = structureID;
            m_CaseID = caseID;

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
        public long StructureMapID
        {
            get { return m_StructureMapID; }
            set { m_StructureMapID = value; }
        }

        public long StructureID
        {
            get { return m_StructureID; }
            set { m_StructureID = value; }
        }

        public long CaseID
        {
            get { return m_CaseID; }
            set { m_CaseID = value; }
        }
        #endregion
    }
}
