/*
 * TrainCompany adds no members; all its behavior comes from CompanyBase.
 */
namespace Fenrofen.BussinessEntity
{
	public class TrainCompany : CompanyBase
	{
		public TrainCompany()
		{
		}
	}
}
