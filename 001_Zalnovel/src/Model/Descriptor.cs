/*
 * Descriptor adds no members to Entity and inherits only Name.
 */
namespace Zalnovel.Model {
	public class Descriptor : Entity {
	}
}
