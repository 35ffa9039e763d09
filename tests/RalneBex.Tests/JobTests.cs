/*
 * Tests the table-deployment config builder's validation and XML round trip, and the builder that
 * turns an XML document into table rows. It also covers ValidationResult's error handling and how
 * TaskRuntimeCallbacks forwards a runtime's debug output and business events. A shared helper
 * returns a fresh valid Orders config, so each test can change its own copy.
 */
using RalneBex.Domain;
using RalneBex.Domain.Data;
using RalneBex.Domain.DocumentDeployment.Table;
using RalneBex.Domain.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using VelmeVio.Domain.Validation;
using Xunit;

namespace RalneBex.Tests
{
    public class JobTests
    {
        private static TableDeploymentItemConfigBuilder OrdersConfig()
        {
            var config = new TableDeploymentItemConfigBuilder();
            config.TableName = "Orders";
            config.ExtraData = "Id int, Customer nvarchar(50)";
            // This path is absolute, so only order elements directly under the root orders element
            // become rows, while column paths are read relative to each row.
            config.RowXPath = "/orders/order";
            config.ColumnXPaths.Add("@id");
            config.ColumnXPaths.Add("customer/text()");
            return config;
        }

        [Fact]
        public void ValidateReportsEveryProblem()
        {
            Assert.True(OrdersConfig().Validate().Ok);

            var result = new TableDeploymentItemConfigBuilder().Validate();
            Assert.False(result.Ok);
            // Every missing field is reported in this order, rather than stopping at the first.
            Assert.Equal(new[] { "TableName is not set", "ExtraData is not set", "RowXPath is not set", "ColumnXPaths has no item" }, result.Errors);

            var blankName = OrdersConfig();
            // Whitespace alone counts as unset, and only this one error appears because the rest
            // of the config stays valid.
            blankName.TableName = "   ";
            Assert.Equal(new[] { "TableName is not set" }, blankName.Validate().Errors);
        }

        [Fact]
        public void FromXmlReadsWhatToXmlWrote()
        {
            var loaded = new TableDeploymentItemConfigBuilder();
            loaded.FromXml(OrdersConfig().ToXml());

            Assert.Equal("Orders", loaded.TableName);
            Assert.Equal("Id int, Customer nvarchar(50)", loaded.ExtraData);
            Assert.Equal("/orders/order", loaded.RowXPath);
            Assert.Equal(new[] { "@id", "customer/text()" }, loaded.ColumnXPaths);
        }

        [Fact]
        public void ToDeploymentItemDataReadsOneRowPerRowNode()
        {
            // The third order sits under archive, so /orders/order skips it and only two rows come
            // back, and the second order has no customer element.
            var document = "<orders><order id=\"1\"><customer>Ada</customer></order><order id=\"2\" />"
                + "<archive><order id=\"3\"><customer>Old</customer></order></archive></orders>";
            var data = new TableDeploymentItemBuilder(OrdersConfig()).ToDeploymentItemData(document);

            Assert.Equal("Orders", data.TableName);
            Assert.Equal("Id int, Customer nvarchar(50)", data.TableSpec);
            var rows = data.TableData.Select(row => row.ToArray()).ToArray();
            Assert.Equal(2, rows.Length);
            Assert.Equal(new object[] { "1", "Ada" }, rows[0]);
            // A column path that matches nothing gives a null cell, not an empty string.
            Assert.Equal(new object[] { "2", null }, rows[1]);

            Assert.Empty(new TableDeploymentItemBuilder(OrdersConfig()).ToDeploymentItemData("<orders />").TableData);
        }

        [Fact]
        public void ValidationResultFailsOnErrorsOnly()
        {
            // Warnings alone leave Ok true, because only errors fail a result.
            Assert.True(new ValidationResult(warnings: new[] { "check later" }).Ok);

            var builder = new ValidationResultBuilder();
            builder.Errors.Add("TableName is not set");
            builder.Errors.Add("RowXPath is not set");
            var result = builder.ToResult();
            // This error is added after ToResult, so it doesn't reach the result, which keeps the
            // two errors it was built with.
            builder.Errors.Add("ExtraData is not set");

            Assert.Equal(2, result.Errors.Count);
            var exception = Assert.Throws<ApplicationException>(() => result.RaiseIfNotOk());
            // RaiseIfNotOk throws with the errors joined by a comma and space, in the order they
            // were added.
            Assert.Equal("TableName is not set, RowXPath is not set", exception.Message);
        }

        [Fact]
        public void AttachPassesDebugOutputAndEventsOn()
        {
            var runtime = new FakeRuntime();
            var debugTexts = new List<string>();
            var events = new List<BusinessEvent>();
            new TaskRuntimeCallbacks(debugTexts.Add, events.Add).Attach(runtime, "step");

            runtime.RaiseDebug("started");
            runtime.RaiseEvent(new BusinessEvent("OrderLoaded", "1", "Ada"));

            Assert.Equal(new[] { "started" }, debugTexts);
            Assert.Equal("OrderLoaded", Assert.Single(events).EventName);
            Assert.Equal(new[] { "1", "Ada" }, events[0].EventData);
        }

        [Fact]
        public void AttachSkipsANullDebugCallback()
        {
            var runtime = new FakeRuntime();
            var events = new List<BusinessEvent>();
            // With no debug callback, raising debug output must not throw, and events are still
            // forwarded.
            new TaskRuntimeCallbacks(null, events.Add).Attach(runtime, "step");

            runtime.RaiseDebug("ignored");
            runtime.RaiseEvent(new BusinessEvent("OrderLoaded"));

            Assert.Single(events);
        }

        private class FakeRuntime : IDebugOutputProducer, IEventProducer
        {
            public event Action<string> OnDebugOutputProduced;
            public event Action<BusinessEvent> OnEventProduced;

            public void RaiseDebug(string text)
            {
                OnDebugOutputProduced?.Invoke(text);
            }

            public void RaiseEvent(BusinessEvent businessEvent)
            {
                OnEventProduced?.Invoke(businessEvent);
            }
        }
    }
}
