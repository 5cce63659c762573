// Stand-in for the UnityScript runtime (UnityScript.Lang): writes value-type changes, such as a
// colour taken from a component and changed, back into the member they came from.
namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public abstract class ValueTypeChange
		{
			public abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			private readonly object target;
			private readonly string member;
			private readonly object value;

			public MemberValueTypeChange(object target, string member, object value)
			{
				this.target = target;
				this.member = member;
				this.value = value;
			}

			public override void Propagate()
			{
				Boo.Lang.Runtime.RuntimeServices.SetProperty(target, member, value);
			}
		}

		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
				change.Propagate();
		}
	}
}
