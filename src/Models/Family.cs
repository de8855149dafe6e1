/*
 * Lookup row listed by OptionsService, seeded with three household kinds.
 */
namespace TorroNo.Models
{
    public class Family
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
