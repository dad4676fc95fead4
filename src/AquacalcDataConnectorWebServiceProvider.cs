/*
 * Acquires time series samples from an Aquacalc server for many sources in parallel. Each source's
 * time range is split into windows no longer than the criteria's maximum interval, and each window
 * is queried by mnemonic or by id. One service client is created on the first acquisition from the
 * application's factory and this instance's address and credentials. All parallel workers share
 * that client until Dispose releases it, and acquiring after Dispose throws. The workers also
 * share the results list and the progress counter, each guarded by a lock. Validate requires the
 * user name and password to be set together.
 */
namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a data connector provider that is able to acquire data from an Aquacalc server.
/// </summary>
[DataContract(Namespace = "http://schemas.fendavia.com/em2s/connectors/aquacalc/1.0.0")]
[LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataConnectorProvider")]
public sealed class AquacalcDataConnectorWebServiceProvider : AquacalcDataConnectorProvider, IContextualValidatableObject, IDisposable
{
    /// <summary>
    /// Null until the first GetDataSamples call, then reused by every later call; set back to null
    /// by Dispose.
    /// </summary>
    private DisposableObject<IAquacalcVariableDataServiceClient> variableDataServiceProxy;
    /// <summary>
    /// Set once by Dispose so that repeated Dispose calls do nothing; CheckObjectState reads it.
    /// </summary>
    private bool isDisposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcDataConnectorWebServiceProvider"/> class
    /// </summary>
    public AquacalcDataConnectorWebServiceProvider()
    {
    }

    /// <summary>
    /// Gets or sets the address (URL) of the Aquacalc server.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(AquacalcResourcesUI), "VariableDataServiceAddress")]
    [Required]
    [Uri(UriSchemes.Http | UriSchemes.Https)]
    public string VariableDataServiceAddress
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the user name used to authenticate access to the Aquacalc's server data.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(AquacalcResourcesUI), "UserName")]
    public string UserName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the password used to authenticate access to the Aquacalc's server data.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(AquacalcResourcesUI), "Password")]
    public string Password
    {
        get;
        set;
    }

    /// <summary>
    /// Acquires time series data samples from an Aquacalc server.
    /// </summary>
    /// <param name="context">The context for the data acquisition.</param>
    /// <param name="criteria">The criteria used to acquire the data from the Aquacalc server.</param>
    /// <returns>
    /// The acquired data for each source specified in the <paramref name="criteria"/>.
    /// </returns>
    public override DataConnectorAcquiredDataSamples<double>[] GetDataSamples(IDataConnectorAcquisitionContext context, AquacalcDataSamplesCriteria criteria)
    {
        // Throws ObjectDisposedException once Dispose has run, before any client could be created.
        CheckObjectState();

        if (variableDataServiceProxy == null)
        {
            // The Uri constructor throws on a null or malformed address, so a bad address surfaces
            // here on the first acquisition.
            Uri address = new(VariableDataServiceAddress);
            IAquacalcVariableDataServiceClientFactory factory = context.Application.GetService<IAquacalcVariableDataServiceClientFactory>();
            AquacalcVariableDataServiceClientSettings settings = new(address)
            {
                Password = Password,
                UserName = UserName
            };

            // The client keeps the settings it was created with, so address or credential changes
            // made after this point do not reach this instance.
            variableDataServiceProxy = new DisposableObject<IAquacalcVariableDataServiceClient>(factory.Create(settings));
        }

        TimeSpan maxAcquisitionInterval = criteria.MaxAcquisitionInterval;

        List<DataConnectorAcquiredDataSamples<double>> results = [];
        ParallelOptions options = ParallelHelper.GetDefaultOptions();
        AquacalcDataConnectorSection section = AquacalcDataConnectorSection.Current;

        // The configured section value replaces the helper's default degree only when one is set.
        if (section.MaxDegreeOfParallelism != null)
        {
            options.MaxDegreeOfParallelism = section.MaxDegreeOfParallelism.Value;
        }

        int progressIndex = 0;
        // Sources finish in any order, so incrementing one counter under this lock gives each
        // progress report a distinct count from 1 up to the number of sources.
        object progressSync = new();

        ParallelHelper.ForEach(criteria.Sources, options, source =>
        {
            List<AquacalcVariableData> datas = [];
            AquacalcDataConnectorSource aquacalcSource = (AquacalcDataConnectorSource)source.Source;

            try
            {
                DateTime startTime = source.StartTime;

                // Worked example: start 00:00, end 10:00, interval 4h gives windows 00:00–04:00
                // and 04:00–08:00. The third window starts at 08:00, and its stop of 12:00 is not
                // before 10:00, so it requests up to 10:00:01. The next start of 12:00 ends the
                // loop.
                while (startTime < source.EndTime)
                {
                    // Cancellation only ends this source's window loop. Data from windows already
                    // fetched is still converted and added, and progress is still reported.
                    if (criteria.CancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    DateTime stopTime = startTime + maxAcquisitionInterval;
                    // Earlier windows stop exactly where the next one starts. The final window is
                    // pushed one second past EndTime instead of stopping at it.
                    DateTime stopTimeRequested = (stopTime < source.EndTime) ? stopTime : source.EndTime.AddSeconds(1);
                    ReadOnlyCollection<AquacalcVariableDatas> acquisitions;

                    // A non-blank mnemonic takes precedence over the id. In the id branch, a
                    // VariableId that is not a Guid string makes the Guid constructor throw, and
                    // that exception is not one of those caught below.
                    if (!string.IsNullOrWhiteSpace(aquacalcSource.VariableMnemonic))
                    {
                        GetAquacalcVariablesDataByMnemonicRequest request = new(startTime, stopTimeRequested)
                        {
                            UseStorageUnit = (criteria.UnitToUse == AquacalcDataUnit.Storage)
                        };

                        request.Mnemonics.Add(aquacalcSource.VariableMnemonic);

                        acquisitions = variableDataServiceProxy.Object.GetVariablesDataByMnemonic(request).ToReadOnlyCollection();
                    }
                    else
                    {
                        GetAquacalcVariablesDataByIdRequest request = new(startTime, stopTimeRequested)
                        {
                            UseStorageUnit = (criteria.UnitToUse == AquacalcDataUnit.Storage)
                        };

                        request.VariablesIds.Add(new Guid(aquacalcSource.VariableId));

                        acquisitions = variableDataServiceProxy.Object.GetVariablesDataById(request).ToReadOnlyCollection();
                    }

                    // Each request names a single variable, so only the first returned entry is
                    // read. An empty reply is reported as a warning rather than an error, and the
                    // loop moves on to the next window.
                    if (acquisitions.Count >= 1)
                    {
                        datas.AddRange(acquisitions.First().Datas);
                    }
                    else
                    {
                        context.ReportWarning(AquacalcResources.NoTimeSeriesReturnedFormAquacalcServer,
                            source.TimeSeries.Name,
                            source.TimeSeries.Id,
                            source.TimeSeries.Mnemonic,
                            aquacalcSource.VariableId,
                            aquacalcSource.VariableMnemonic);
                    }

                    startTime += maxAcquisitionInterval;
                }
            }
            catch (CommunicationException e)
            {
                context.ReportError(source.TimeSeries, e);
            }
            catch (TimeoutException e)
            {
                context.ReportError(source.TimeSeries, e);
            }

            List<DataConnectorAcquiredDataSample<double>> dataSamples = [];

            foreach (AquacalcVariableData data in datas)
            {
                double value;
                bool isConfident;
                DataConnectorAcquiredDataSample<double> dataSample;

                // Confident mode prefers the confident value and falls back to the raw value
                // flagged as not confident. Data with neither value is skipped. Every other mode
                // uses only the raw value and marks it confident.
                if (criteria.VariableValueType == AquacalcVariableValueType.Confident)
                {
                    if (data.Confident != null)
                    {
                        isConfident = true;
                        value = Convert.ToDouble(data.Confident.Value);
                    }
                    else
                    {
                        if (data.Raw == null)
                        {
                            continue;
                        }

                        isConfident = false;
                        value = Convert.ToDouble(data.Raw.Value, CultureInfo.InvariantCulture);
                    }

                    // SpecifyKind changes only the Kind to Unspecified; the clock value stays as
                    // received.
                    dataSample = new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(data.Date, DateTimeKind.Unspecified),
                        value,
                        isConfident,
                        DataSampleQuality.Valid);
                }
                else
                {
                    if (data.Raw == null)
                    {
                        continue;
                    }
                    isConfident = true;

                    dataSample = new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(data.Date, DateTimeKind.Unspecified),
                    Convert.ToDouble(data.Raw.Value),
                    isConfident,
                    DataSampleQuality.Valid);
                }

                dataSamples.Add(dataSample);
            }

            // A source that yields no samples gets no entry. The returned array can therefore be
            // shorter than Sources, and its order follows completion order rather than input
            // order.
            if (dataSamples.Count > 0)
            {
                lock (results)
                {
                    results.Add(DataConnectorAcquiredDataSamples.Create(aquacalcSource.TimeSeries, dataSamples));
                }
            }

            lock (progressSync)
            {
                progressIndex++;

                context.Progress.Report(progressIndex, criteria.Sources.Count);
            }
        });

        return results.ToArray();
    }

    /// <summary>
    /// Validates this instance.
    /// </summary>
    /// <param name="context">The context used to validate this instance.</param>
    public void Validate(IObjectValidationContext context)
    {
        context.IsNotNull();

        // Credentials are optional but must be given as a pair. If only one is set, an error is
        // added on the missing property, with both display names passed to the message.
        if (!string.IsNullOrEmpty(Password) || !string.IsNullOrEmpty(UserName))
        {
            if (string.IsNullOrEmpty(UserName))
            {
                context.AddPropertyError(() => UserName, AquacalcResourcesUI.ServiceUserNamePasswordError, context.ModelMetadata.GetDisplayName<AquacalcDataConnectorWebServiceProvider>(p => p.UserName), context.ModelMetadata.GetDisplayName<AquacalcDataConnectorWebServiceProvider>(p => p.Password));
            }
            else if (string.IsNullOrEmpty(Password))
            {
                context.AddPropertyError(() => Password, AquacalcResourcesUI.ServiceUserNamePasswordError, context.ModelMetadata.GetDisplayName<AquacalcDataConnectorWebServiceProvider>(p => p.Password), context.ModelMetadata.GetDisplayName<AquacalcDataConnectorWebServiceProvider>(p => p.UserName));
            }
        }
    }

    /// <summary>
    /// Releases all the unmanaged memories allocated by this instance.
    /// </summary>
    public void Dispose()
    {
        // Safe to call repeatedly; only the first call releases the client.
        if (!isDisposed)
        {
            isDisposed = true;

            if (variableDataServiceProxy != null)
            {
                // After this, the client is gone and isDisposed is set, so GetDataSamples throws
                // instead of creating a new client.
                variableDataServiceProxy.Dispose();
                variableDataServiceProxy = null;
            }
        }
    }

    private void CheckObjectState()
    {
        if (isDisposed)
        {
            throw new ObjectDisposedException(GetType().FullName);
        }
    }
}
