/*
 * The event handler types of the sign-on manager, the browser tabs and the update manager.
 */
namespace ClaimsCentre.SignOn
{
	public delegate void LoginEventHandler(object sender, LoginEventArgs e);
	public delegate void FailureEventHandler(object sender, FailureEventArgs e);
	public delegate void CommunicationFailureEventHandler(object sender, CommunicationFailureEventArgs e);
}

namespace ClaimsCentre.Browser
{
	public delegate void NavigationEventHandler(object sender, NavigationEventArgs e);
}

namespace ClaimsCentre.AllaTia
{
	public delegate void AllaTiaEventHandler(object sender, AllaTiaEventArgs e);
}

namespace Garvidor.Persistence.XmlPersistence
{
}

namespace Garvidor.Common.Services.Crypto
{
}
