namespace Quatalix.Galaxy
{
    /// <summary>
    /// Wraps the container option for the open-and-distribute service so it can be bound to list
    /// controls showing the enum description, and gives the container's name as DAZzle and the
    /// label server expect it.
    /// </summary>
    public class OpenAndDistributeContainerClass
    {
        private TalleRel.Common.OpenAndDistributeContainer m_container = TalleRel.Common.OpenAndDistributeContainer.None;

        /// <summary>
        /// Stores the given value unchanged; the parameterless constructor defaults to None.
        /// </summary>
        public OpenAndDistributeContainerClass(TalleRel.Common.OpenAndDistributeContainer container)
        {
            m_container = container;
        }

        public OpenAndDistributeContainerClass()
        {
            m_container = TalleRel.Common.OpenAndDistributeContainer.None;
        }

        public TalleRel.Common.OpenAndDistributeContainer Container
        {
            get { return m_container; }
            set { m_container = value; }
        }

        /// <summary>
        /// The PackageType text written to the DAZzle XML: the container name in capitals, as
        /// DAZzle's other package types are written (for example "FLATRATEENVELOPE").
        /// </summary>
        public string DAZzleOpenAndDistributeContainerString
        {
            get { return ElsOpenAndDistributeContainerString.ToUpperInvariant(); }
        }

        /// <summary>
        /// The MailpieceShape text sent to the label server: the container's enum name, the
        /// described ones' from their description (the half and full tray boxes have a second
        /// name, HalfTray and Tray, which ToString may give).
        /// </summary>
        public string ElsOpenAndDistributeContainerString
        {
            get { return Helper.GetEnumDescription(m_container).Replace(" ", string.Empty); }
        }

        public override string ToString()
        {
            return Helper.GetEnumDescription(m_container);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            OpenAndDistributeContainerClass objAsPart = obj as OpenAndDistributeContainerClass;
            if ((object)objAsPart == null) return false;

            return this.Container == objAsPart.Container;
        }

        /// <summary>
        /// Compares by value; a null operand is equal only to another null.
        /// </summary>
        public static bool operator ==(OpenAndDistributeContainerClass container1, OpenAndDistributeContainerClass container2)
        {
            if (object.ReferenceEquals(container1, container2)) return true;
            if ((object)container1 == null || (object)container2 == null) return false;
            return container1.Container == container2.Container;
        }

        public static bool operator !=(OpenAndDistributeContainerClass container1, OpenAndDistributeContainerClass container2)
        {
            return !(container1 == container2);
        }

        /// <summary>
        /// Constant hash keeps equal values together but makes every instance collide in
        /// dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
    }
}
