/*
 * Entity implements IEntity with one read-write Name stored in FName.
 */
namespace Zalnovel.Model {
	public class Entity : IEntity {
		public string Name {
			get { return FName; }
			set { FName = value; }
		}

		string FName;
	}
}
