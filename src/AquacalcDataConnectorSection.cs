/*
 * Reads the connector's settings from the application configuration under a fixed section name. It
 * exposes an optional maximum degree of parallelism and an acquisition step that defaults to five
 * days. Current loads the section once with double-checked locking and then keeps returning the
 * cached instance. AquacalcDataConnector reads AcquisitionStep from it on every acquisition.
 */
using System;
using System.Configuration;

namespace FendaVia.Em2s.Connectors.Aquacalc
{
    public sealed class AquacalcDataConnectorSection : ConfigurationSection
    {
        private const string MaxDegreeOfParallelismAttributeName = "maxDegreeOfParallelism";
        private const string AcquisitionStepAttributeName = "acquisitionStep";

        private const string SectionName = "fendaVia.em2s.connectors.aquacalc";

        private static readonly object currentLock = new object();
        /// <summary>
        /// Once assigned, it is never set back to null here, so later changes to the configuration
        /// are not picked up.
        /// </summary>
        private static AquacalcDataConnectorSection current;

        public AquacalcDataConnectorSection()
        {
        }

        /// <summary>
        /// Gets the <see cref="AquacalcDataConnectorSection"/> instance.
        /// </summary>
        public static AquacalcDataConnectorSection Current
        {
            get
            {
                // The unlocked check skips the lock on later reads. The second check inside the
                // lock stops two threads that both saw null from loading the section twice. If
                // GetSection returns null, the next call tries again.
                if (current == null)
                {
                    lock (currentLock)
                    {
                        if (current == null)
                        {
                            current = ConfigurationSettingsHelper.GetSection<AquacalcDataConnectorSection>(SectionName);
                        }
                    }
                }

                return current;
            }
        }

        [ConfigurationProperty(MaxDegreeOfParallelismAttributeName)]
        [NullableIntegerValidator(MinValue = 1, MaxValue = int.MaxValue)]
        public int? MaxDegreeOfParallelism
        {
            get { return (int?)this[MaxDegreeOfParallelismAttributeName]; }
            set { this[MaxDegreeOfParallelismAttributeName] = value; }
        }

        /// <summary>
        /// The default uses the d.hh:mm:ss TimeSpan format, so "5.00:00:00" means a step of 5 days.
        /// </summary>
        [ConfigurationProperty(AcquisitionStepAttributeName, DefaultValue = "5.00:00:00")]
        public TimeSpan AcquisitionStep
        {
            get { return (TimeSpan)this[AcquisitionStepAttributeName]; }
            set { this[AcquisitionStepAttributeName] = value; }
        }
    }
}
