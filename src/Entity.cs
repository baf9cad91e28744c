namespace GalsaNia.Unity.AnimationSystem
{
    /// <summary>
    /// One entity of an import document, filled in by EntityParser.
    /// </summary>
    public class Entity
    {
        public int Id { get; set; }
        public string SystemName { get; set; }
        public string Type { get; set; }
        public Property[] Properties { get; set; }
    }
}
