/*
 * Declares a callback interface with one parameterless method, incentivizeUsers.
 */
namespace SelteMex
{
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
