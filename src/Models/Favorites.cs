/*
 * Plain holder that pairs a Name with an integer LocationId.
 */
namespace AgrarWetter.Models
{
    public class Favorites
    {
        public string Name { get; set; }
        public int LocationId { get; set; }
    }
}
