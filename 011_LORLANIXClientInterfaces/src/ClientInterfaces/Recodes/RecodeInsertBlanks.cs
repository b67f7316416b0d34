/*
 * A constant recode yielding numberBlanks spaces, for example three spaces for 3.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
	public class RecodeInsertBlanks : ConstantRecode
	{
		readonly int numberBlanks;

		public RecodeInsertBlanks(int numberBlanks)
		{
			this.numberBlanks = numberBlanks;
		}

		protected override string Transform()
		{
			return new string(' ', numberBlanks);
		}
	}
}
