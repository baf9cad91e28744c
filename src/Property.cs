namespace GalsaNia.Unity.AnimationSystem
{
    /// <summary>
    /// One property of an entity: its key, value and type as read from the import document.
    /// </summary>
    public class Property
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
    }
}
