// Stand-in for the host application's framework (DataVectorInterfaces): the host is not here and is not rebuilt.
namespace DataVectorInterfaces
{
	public interface IDataVector
	{
		void CloneTo(out IDataVector clone);
	}

	/// <summary>
	/// The driver's data vector: a series of values.
	/// </summary>
	public class DataVector : IDataVector
	{
		private readonly double[] m_Values;

		public DataVector(double[] values)
		{
			m_Values = values;
		}

		/// <summary>
		/// A new vector with its own copy of the values.
		/// </summary>
		public void CloneTo(out IDataVector clone)
		{
			clone = new DataVector((double[])m_Values.Clone());
		}
	}
}
