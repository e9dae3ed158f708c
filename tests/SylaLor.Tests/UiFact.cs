using Xunit.Abstractions;
using Xunit.Sdk;
using SylaLor.Host;

namespace SylaLor.Tests;

/// <summary>
/// A test whose steps run on the app's UI thread, as a user's taps do on a phone: the app's own
/// work runs between them, while the test waits (see HostUiThread).
/// </summary>
[XunitTestCaseDiscoverer("SylaLor.Tests.UiFactDiscoverer", "SylaLor.Tests")]
public class UiFactAttribute : FactAttribute
{
}

public class UiFactDiscoverer(IMessageSink diagnosticMessageSink) : FactDiscoverer(diagnosticMessageSink)
{
    protected override IXunitTestCase CreateTestCase(ITestFrameworkDiscoveryOptions discoveryOptions, ITestMethod testMethod, IAttributeInfo factAttribute) =>
        new UiTestCase(DiagnosticMessageSink, discoveryOptions.MethodDisplayOrDefault(), discoveryOptions.MethodDisplayOptionsOrDefault(), testMethod);
}

public class UiTestCase : XunitTestCase
{
    [Obsolete("Called by the de-serializer", true)]
    public UiTestCase()
    {
    }

    public UiTestCase(IMessageSink diagnosticMessageSink, TestMethodDisplay defaultMethodDisplay, TestMethodDisplayOptions defaultMethodDisplayOptions, ITestMethod testMethod)
        : base(diagnosticMessageSink, defaultMethodDisplay, defaultMethodDisplayOptions, testMethod)
    {
    }

    public override Task<RunSummary> RunAsync(IMessageSink diagnosticMessageSink, IMessageBus messageBus, object[] constructorArguments, ExceptionAggregator aggregator, CancellationTokenSource cancellationTokenSource) =>
        HostUiThread.InvokeAsync(() => base.RunAsync(diagnosticMessageSink, messageBus, constructorArguments, aggregator, cancellationTokenSource)).Unwrap();
}
