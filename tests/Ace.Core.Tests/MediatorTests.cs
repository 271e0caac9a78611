/*
 * Checks mediator registration through the host's register and notifier. A registered mediator
 * hears only its interests, and mediators can notify each other. A second mediator under a taken
 * name is refused, and removal hands the mediator back and stops its notifications. Each test
 * starts the host before taking any service from it.
 */
using Ace.Container;
using Ace.Core.Mediators;
using Ace.Core.Notifications;
using Xunit;

namespace Ace.Core.Tests
{
	public class MediatorTests
	{
		[Fact]
		public void RegisteredMediatorGetsTheNotificationsOfItsInterestsOnly()
		{
			Host.Start();
			var mediator = new TestMediator("M", "N");

			Host.Get<IMediatorRegister>().RegisterMediator(mediator);
			Host.Get<INotifier>().SendNotification("N", null, null);
			Host.Get<INotifier>().SendNotification("Other", null, null);

			// The first log entry comes from registration itself, and "Other" is absent because it
			// is not one of the mediator's interests.
			Assert.Equal(new[] { "registered", "N" }, mediator.Log);
		}

		[Fact]
		public void MediatorNotificationReachesAnotherMediator()
		{
			Host.Start();
			var sender = new TestMediator("Sender");
			var receiver = new TestMediator("Receiver", "N");
			Host.Get<IMediatorRegister>().RegisterMediator(sender);
			Host.Get<IMediatorRegister>().RegisterMediator(receiver);

			sender.SendNotification("N", null, null);

			Assert.Equal(new[] { "registered", "N" }, receiver.Log);
		}

		[Fact]
		public void SecondMediatorOfTheSameNameIsNotRegistered()
		{
			Host.Start();
			var first = new TestMediator("M", "N");
			var second = new TestMediator("M", "N");
			var register = Host.Get<IMediatorRegister>();

			register.RegisterMediator(first);
			register.RegisterMediator(second);
			Host.Get<INotifier>().SendNotification("N", null, null);

			Assert.Same(first, register.RetrieveMediator("M"));
			// The empty log shows that the refused mediator got neither a registration call nor
			// the later "N" notification.
			Assert.Empty(second.Log);
		}

		[Fact]
		public void RemovedMediatorIsReturnedAndGetsNoMoreNotifications()
		{
			Host.Start();
			var mediator = new TestMediator("M", "N");
			var register = Host.Get<IMediatorRegister>();
			register.RegisterMediator(mediator);

			Assert.True(register.HasMediator("M"));
			Assert.Same(mediator, register.RemoveMediator("M"));
			Host.Get<INotifier>().SendNotification("N", null, null);

			Assert.Equal(new[] { "registered", "removed" }, mediator.Log);
			Assert.False(register.HasMediator("M"));
			Assert.Null(register.RetrieveMediator("M"));
			// Removing the same name a second time yields null rather than failing.
			Assert.Null(register.RemoveMediator("M"));
		}

		[Fact]
		public void RetrieveProxyFindsTheProxyRegisteredUnderItsAlias()
		{
			Host.Start();
			var proxy = new TestProxy();
			// The proxy is stored in the container under its ProxyName, and Proxy("proxy") must
			// find it, so this relies on ProxyName being "proxy".
			ServiceContainer.Instance.RegisterAlias(proxy.ProxyName, proxy);

			Assert.Same(proxy, new TestMediator("M").Proxy("proxy"));
		}
	}
}
