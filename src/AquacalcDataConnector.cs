/*
 * Acquires data for its configured sources by handing the work to a pluggable
 * AquacalcDataConnectorProvider. OnAcquire builds criteria from three places: the context's
 * sources and cancellation token, the shared AcquisitionStep from AquacalcDataConnectorSection,
 * and this connector's value type and unit. Dispose marks the connector as disposed and disposes
 * the provider only when it is the web service provider. After that, OnAcquire throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using FendaVia.Em2s.Configuration;
using System.Runtime.Serialization;
using System.ServiceModel;
using FendaVia.Em2s.Execution;

namespace FendaVia.Em2s.Connectors.Aquacalc
{
    [DataContract(Namespace = "http://schemas.fendavia.com/em2s/connectors/aquacalc/1.0.0")]
    [LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataConnector")]
    public class AquacalcDataConnector :
                    DataConnector,
                    IDisposable
    {
        /// <summary>
        /// TraceSource used by this type.
        /// </summary>
        private static readonly TraceSource traceSource = TraceSourceExtensions.Create<AquacalcDataConnector>();

        /// <summary>
        /// Set once by Dispose and read by CheckObjectState, so any acquisition after disposal
        /// fails.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="AquacalcDataConnector"/> class.
        /// </summary>
        public AquacalcDataConnector()
        {
            // Gives each new connector its own SchedulerConfiguration instance.
            Scheduler = new SchedulerConfiguration();
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataConnectorProvider")]
        [Required]
        public AquacalcDataConnectorProvider AquacalcDataConnectorProvider
        {
            get;
            set;
        }

        private AquacalcVariableValueType variableValueType;

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcVariableValueType")]
        public AquacalcVariableValueType VariableValueType
        {
            get
            {
                return variableValueType;
            }
            set
            {
                // Every assignment goes through ValidationHelper.IsDefined before the field is
                // stored, including assignments made through this data member during
                // deserialization.
                ValidationHelper.IsDefined(value, "value");
                variableValueType = value;
            }
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "UnitToUse")]
        public AquacalcDataUnit UnitToUse
        {
            get;
            set;
        }

        [ExecutionPersistable]
        [Obsolete("Use LastAcquisitionEndTime instead")]
        public DateTime? LastCalledEndTime
        {
            get;
            set;
        }


        protected override TraceSource TraceSource
        {
            get { return traceSource; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The flag makes repeated Dispose calls no-ops. It is set before the provider is
            // disposed, so the connector stays marked as disposed even if that call throws.
            if (!isDisposed)
            {
                isDisposed = true;

                // Only a web service provider is disposed here; providers of any other type are
                // left untouched.
                var webProvider = this.AquacalcDataConnectorProvider as AquacalcDataConnectorWebServiceProvider;
                if (webProvider != null)
                {
                    webProvider.Dispose();
                }
            }
        }

        #endregion

        protected override IReadOnlyList<DataConnectorAcquiredDataSamples> OnAcquire(
                                                                                IDataConnectorAcquisitionContext context)
        {
            CheckObjectState();

            // The step is read from the shared configuration section on every acquisition. The
            // value type and unit come from this connector, so each connector can differ on those
            // two settings.
            var criteria = new AquacalcDataSamplesCriteria(context.Sources,
                                                           AquacalcDataConnectorSection.Current.AcquisitionStep,
                                                           context.CancellationToken)
            {
                VariableValueType = variableValueType,
                UnitToUse = this.UnitToUse
            };

            // The provider's array is returned as is; it satisfies the IReadOnlyList return type
            // through array covariance.
            return this.AquacalcDataConnectorProvider.GetDataSamples(context, criteria);
        }

        private void CheckObjectState()
        {
            if (isDisposed)
            {
                // Uses the runtime type's full name, so a subclass reports its own name.
                throw new ObjectDisposedException(GetType().FullName);
            }
        }
    }
}
