/*
 * Lookup row listed by OptionsService, seeded with three dwelling kinds.
 */
namespace TorroNo.Models
{
    public class House
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
