/*
 * Internal holder that pairs an integer Id with a display Value.
 */
namespace AgrarWetter.Models.Wetter
{
    class DropdownListData
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }

}
