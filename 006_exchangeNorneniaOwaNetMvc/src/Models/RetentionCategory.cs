namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// A retention category of the archive server (RETCATID, NAME, DESCRIPTION of its configuration).
    /// </summary>
    public class RetentionCategory
    {
        public RetentionCategory(int retCatId, string name, string description)
        {
            RetCatId = retCatId;
            Name = name;
            Description = description;
        }

        public int RetCatId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
