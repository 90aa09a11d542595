/*
 * Holds a lead target's id and the id of its user, both as strings.
 */
namespace Obsalin
{
	public class LeadTarget
	{
		public string Id { get; set; }
		public string UserId { get; set; }
	}
}
