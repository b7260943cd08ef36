using SharpOnvifCommon;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Media2
{
	/// <summary>
	/// Implements the typed Media2 service client.
	/// </summary>
	public class Media2Client : SoapClientBase, Media2
	{
		/// <summary>
		/// Initializes a new <see cref="Media2Client" /> instance without WS-UsernameToken
		/// authentication.
		/// </summary>
		/// <param name="endpointUri">The Media2 service endpoint.</param>
		public Media2Client ( string endpointUri ) : base ( endpointUri, new OnvifClientSettings() ) { }

	   /// <summary>
	   /// Initializes a new <see cref="Media2Client" /> instance and enables Media2
	   /// WS-UsernameToken authentication.
	   /// </summary>
	   /// <param name="endpointUri">The Media2 service endpoint.</param>
	   /// <param name="userName">The username used for WS-UsernameToken.</param>
	   /// <param name="password">The password used for WS-UsernameToken.</param>
		public Media2Client ( string endpointUri, string userName, string password ) : base (
			endpointUri,
			new OnvifClientSettings( userName, password ) ) { }

	   /// <summary>
	   /// Initializes a new <see cref="Media2Client" /> instance with explicit client settings.
	   /// </summary>
	   /// <param name="endpointUri">The Media2 service endpoint.</param>
	   /// <param name="settings">The client settings used for HTTP and WS-Security configuration.</param>
		public Media2Client ( string endpointUri, IClientSettings settings ) : base ( endpointUri, settings ) { }

		/// <summary>
		/// Resolves Media2-specific XML contract types before delegating common types to the library.
		/// </summary>
		protected override XmlContract? ResolveXmlType ( string ns, string name )
			=> XmlTypeFactory.Create( ns, name );

		/// <summary>
		/// Invokes the GetServiceCapabilities operation.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync ( GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetServiceCapabilitiesResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetServiceCapabilities",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetServiceCapabilities",
				request,
				() => new GetServiceCapabilitiesResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetServiceCapabilities operation with an empty request.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync ( CancellationToken cancellationToken = default )
			=> GetServiceCapabilitiesAsync( new GetServiceCapabilitiesRequest(), cancellationToken );

		/// <summary>
		/// Invokes the CreateProfile operation.
		/// </summary>
		public Task<CreateProfileResponse> CreateProfileAsync ( CreateProfileRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<CreateProfileResponse>(
				"http://www.onvif.org/ver20/media/wsdl/CreateProfile",
				"http://www.onvif.org/ver20/media/wsdl",
				"CreateProfile",
				request,
				() => new CreateProfileResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the CreateProfile operation with the given parameters.
		/// </summary>
		public Task<CreateProfileResponse> CreateProfileAsync ( string Name, ConfigurationRef[] Configuration, CancellationToken cancellationToken = default )
			=> CreateProfileAsync( new CreateProfileRequest( Name, Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the GetProfiles operation.
		/// </summary>
		public Task<GetProfilesResponse> GetProfilesAsync ( GetProfilesRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetProfilesResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetProfiles",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetProfiles",
				request,
				() => new GetProfilesResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetProfiles operation with the given parameters.
		/// </summary>
		public Task<GetProfilesResponse> GetProfilesAsync ( string Token, string[] Type, CancellationToken cancellationToken = default )
			=> GetProfilesAsync( new GetProfilesRequest( Token, Type ), cancellationToken );

		/// <summary>
		/// Invokes the AddConfiguration operation.
		/// </summary>
		public Task<AddConfigurationResponse> AddConfigurationAsync ( AddConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<AddConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/AddConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"AddConfiguration",
				request,
				() => new AddConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the AddConfiguration operation with the given parameters.
		/// </summary>
		public Task<AddConfigurationResponse> AddConfigurationAsync ( string ProfileToken, string Name, ConfigurationRef[] Configuration, CancellationToken cancellationToken = default )
			=> AddConfigurationAsync( new AddConfigurationRequest( ProfileToken, Name, Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the RemoveConfiguration operation.
		/// </summary>
		public Task<RemoveConfigurationResponse> RemoveConfigurationAsync ( RemoveConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<RemoveConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/RemoveConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"RemoveConfiguration",
				request,
				() => new RemoveConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the RemoveConfiguration operation with the given parameters.
		/// </summary>
		public Task<RemoveConfigurationResponse> RemoveConfigurationAsync ( string ProfileToken, ConfigurationRef[] Configuration, CancellationToken cancellationToken = default )
			=> RemoveConfigurationAsync( new RemoveConfigurationRequest( ProfileToken, Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the DeleteProfile operation.
		/// </summary>
		public Task<DeleteProfileResponse> DeleteProfileAsync ( DeleteProfileRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<DeleteProfileResponse>(
				"http://www.onvif.org/ver20/media/wsdl/DeleteProfile",
				"http://www.onvif.org/ver20/media/wsdl",
				"DeleteProfile",
				request,
				() => new DeleteProfileResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the DeleteProfile operation with the given parameters.
		/// </summary>
		public Task<DeleteProfileResponse> DeleteProfileAsync ( string Token, CancellationToken cancellationToken = default )
			=> DeleteProfileAsync( new DeleteProfileRequest( Token ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceConfigurations operation.
		/// </summary>
		public Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync ( GetVideoSourceConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoSourceConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoSourceConfigurations",
				request,
				() => new GetVideoSourceConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetVideoSourceConfigurationsAsync( new GetVideoSourceConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderConfigurations operation.
		/// </summary>
		public Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync ( GetVideoEncoderConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoEncoderConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoEncoderConfigurations",
				request,
				() => new GetVideoEncoderConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetVideoEncoderConfigurationsAsync( new GetVideoEncoderConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioSourceConfigurations operation.
		/// </summary>
		public Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync ( GetAudioSourceConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioSourceConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioSourceConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioSourceConfigurations",
				request,
				() => new GetAudioSourceConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioSourceConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioSourceConfigurationsAsync( new GetAudioSourceConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioEncoderConfigurations operation.
		/// </summary>
		public Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync ( GetAudioEncoderConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioEncoderConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioEncoderConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioEncoderConfigurations",
				request,
				() => new GetAudioEncoderConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioEncoderConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioEncoderConfigurationsAsync( new GetAudioEncoderConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAnalyticsConfigurations operation.
		/// </summary>
		public Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync ( GetAnalyticsConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAnalyticsConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAnalyticsConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAnalyticsConfigurations",
				request,
				() => new GetAnalyticsConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAnalyticsConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAnalyticsConfigurationsAsync( new GetAnalyticsConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetMetadataConfigurations operation.
		/// </summary>
		public Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync ( GetMetadataConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMetadataConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMetadataConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMetadataConfigurations",
				request,
				() => new GetMetadataConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMetadataConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetMetadataConfigurationsAsync( new GetMetadataConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioOutputConfigurations operation.
		/// </summary>
		public Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync ( GetAudioOutputConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioOutputConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioOutputConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioOutputConfigurations",
				request,
				() => new GetAudioOutputConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioOutputConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioOutputConfigurationsAsync( new GetAudioOutputConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioDecoderConfigurations operation.
		/// </summary>
		public Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync ( GetAudioDecoderConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioDecoderConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioDecoderConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioDecoderConfigurations",
				request,
				() => new GetAudioDecoderConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioDecoderConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioDecoderConfigurationsAsync( new GetAudioDecoderConfigurationsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetVideoSourceConfiguration operation.
		/// </summary>
		public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync ( SetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetVideoSourceConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetVideoSourceConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetVideoSourceConfiguration",
				request,
				() => new SetVideoSourceConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetVideoSourceConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync ( SharpOnvifCommon.Onvif.VideoSourceConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetVideoSourceConfigurationAsync( new SetVideoSourceConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetVideoEncoderConfiguration operation.
		/// </summary>
		public Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync ( SetVideoEncoderConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetVideoEncoderConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetVideoEncoderConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetVideoEncoderConfiguration",
				request,
				() => new SetVideoEncoderConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetVideoEncoderConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync ( SharpOnvifCommon.Onvif.VideoEncoder2Configuration Configuration, CancellationToken cancellationToken = default )
			=> SetVideoEncoderConfigurationAsync( new SetVideoEncoderConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetAudioSourceConfiguration operation.
		/// </summary>
		public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync ( SetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetAudioSourceConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetAudioSourceConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetAudioSourceConfiguration",
				request,
				() => new SetAudioSourceConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetAudioSourceConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync ( SharpOnvifCommon.Onvif.AudioSourceConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetAudioSourceConfigurationAsync( new SetAudioSourceConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetAudioEncoderConfiguration operation.
		/// </summary>
		public Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync ( SetAudioEncoderConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetAudioEncoderConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetAudioEncoderConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetAudioEncoderConfiguration",
				request,
				() => new SetAudioEncoderConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetAudioEncoderConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync ( SharpOnvifCommon.Onvif.AudioEncoder2Configuration Configuration, CancellationToken cancellationToken = default )
			=> SetAudioEncoderConfigurationAsync( new SetAudioEncoderConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetMetadataConfiguration operation.
		/// </summary>
		public Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync ( SetMetadataConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetMetadataConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetMetadataConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetMetadataConfiguration",
				request,
				() => new SetMetadataConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetMetadataConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync ( SharpOnvifCommon.Onvif.MetadataConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetMetadataConfigurationAsync( new SetMetadataConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetAudioOutputConfiguration operation.
		/// </summary>
		public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync ( SetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetAudioOutputConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetAudioOutputConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetAudioOutputConfiguration",
				request,
				() => new SetAudioOutputConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetAudioOutputConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync ( SharpOnvifCommon.Onvif.AudioOutputConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetAudioOutputConfigurationAsync( new SetAudioOutputConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the SetAudioDecoderConfiguration operation.
		/// </summary>
		public Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync ( SetAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetAudioDecoderConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetAudioDecoderConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetAudioDecoderConfiguration",
				request,
				() => new SetAudioDecoderConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetAudioDecoderConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync ( SharpOnvifCommon.Onvif.AudioDecoderConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetAudioDecoderConfigurationAsync( new SetAudioDecoderConfigurationRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceConfigurationOptions operation.
		/// </summary>
		public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync ( GetVideoSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoSourceConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoSourceConfigurationOptions",
				request,
				() => new GetVideoSourceConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetVideoSourceConfigurationOptionsAsync( new GetVideoSourceConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderConfigurationOptions operation.
		/// </summary>
		public Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync ( GetVideoEncoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoEncoderConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoEncoderConfigurationOptions",
				request,
				() => new GetVideoEncoderConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetVideoEncoderConfigurationOptionsAsync( new GetVideoEncoderConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioSourceConfigurationOptions operation.
		/// </summary>
		public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync ( GetAudioSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioSourceConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioSourceConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioSourceConfigurationOptions",
				request,
				() => new GetAudioSourceConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioSourceConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioSourceConfigurationOptionsAsync( new GetAudioSourceConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioEncoderConfigurationOptions operation.
		/// </summary>
		public Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync ( GetAudioEncoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioEncoderConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioEncoderConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioEncoderConfigurationOptions",
				request,
				() => new GetAudioEncoderConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioEncoderConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioEncoderConfigurationOptionsAsync( new GetAudioEncoderConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetMetadataConfigurationOptions operation.
		/// </summary>
		public Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync ( GetMetadataConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMetadataConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMetadataConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMetadataConfigurationOptions",
				request,
				() => new GetMetadataConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMetadataConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetMetadataConfigurationOptionsAsync( new GetMetadataConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioOutputConfigurationOptions operation.
		/// </summary>
		public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync ( GetAudioOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioOutputConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioOutputConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioOutputConfigurationOptions",
				request,
				() => new GetAudioOutputConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioOutputConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioOutputConfigurationOptionsAsync( new GetAudioOutputConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioDecoderConfigurationOptions operation.
		/// </summary>
		public Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync ( GetAudioDecoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioDecoderConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioDecoderConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioDecoderConfigurationOptions",
				request,
				() => new GetAudioDecoderConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioDecoderConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync ( string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetAudioDecoderConfigurationOptionsAsync( new GetAudioDecoderConfigurationOptionsRequest( ConfigurationToken, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetEQPreset operation.
		/// </summary>
		public Task<SetEQPresetResponse> SetEQPresetAsync ( SetEQPresetRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetEQPresetResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetEQPreset",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetEQPreset",
				request,
				() => new SetEQPresetResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetEQPreset operation with the given parameters.
		/// </summary>
		public Task<SetEQPresetResponse> SetEQPresetAsync ( SharpOnvifCommon.Onvif.EQPreset Configuration, CancellationToken cancellationToken = default )
			=> SetEQPresetAsync( new SetEQPresetRequest( Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderInstances operation.
		/// </summary>
		public Task<GetVideoEncoderInstancesResponse> GetVideoEncoderInstancesAsync ( GetVideoEncoderInstancesRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoEncoderInstancesResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderInstances",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoEncoderInstances",
				request,
				() => new GetVideoEncoderInstancesResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoEncoderInstances operation with the given parameters.
		/// </summary>
		public Task<GetVideoEncoderInstancesResponse> GetVideoEncoderInstancesAsync ( string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetVideoEncoderInstancesAsync( new GetVideoEncoderInstancesRequest( ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetStreamUri operation.
		/// </summary>
		public Task<GetStreamUriResponse> GetStreamUriAsync ( GetStreamUriRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetStreamUriResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetStreamUri",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetStreamUri",
				request,
				() => new GetStreamUriResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetStreamUri operation with the given parameters.
		/// </summary>
		public Task<GetStreamUriResponse> GetStreamUriAsync ( string Protocol, string ProfileToken, CancellationToken cancellationToken = default )
			=> GetStreamUriAsync( new GetStreamUriRequest( Protocol, ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the StartMulticastStreaming operation.
		/// </summary>
		public Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync ( StartMulticastStreamingRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<StartMulticastStreamingResponse>(
				"http://www.onvif.org/ver20/media/wsdl/StartMulticastStreaming",
				"http://www.onvif.org/ver20/media/wsdl",
				"StartMulticastStreaming",
				request,
				() => new StartMulticastStreamingResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the StartMulticastStreaming operation with the given parameters.
		/// </summary>
		public Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync ( string ProfileToken, CancellationToken cancellationToken = default )
			=> StartMulticastStreamingAsync( new StartMulticastStreamingRequest( ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the StopMulticastStreaming operation.
		/// </summary>
		public Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync ( StopMulticastStreamingRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<StopMulticastStreamingResponse>(
				"http://www.onvif.org/ver20/media/wsdl/StopMulticastStreaming",
				"http://www.onvif.org/ver20/media/wsdl",
				"StopMulticastStreaming",
				request,
				() => new StopMulticastStreamingResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the StopMulticastStreaming operation with the given parameters.
		/// </summary>
		public Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync ( string ProfileToken, CancellationToken cancellationToken = default )
			=> StopMulticastStreamingAsync( new StopMulticastStreamingRequest( ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetSynchronizationPoint operation.
		/// </summary>
		public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync ( SetSynchronizationPointRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetSynchronizationPointResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetSynchronizationPoint",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetSynchronizationPoint",
				request,
				() => new SetSynchronizationPointResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetSynchronizationPoint operation with the given parameters.
		/// </summary>
		public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync ( string ProfileToken, CancellationToken cancellationToken = default )
			=> SetSynchronizationPointAsync( new SetSynchronizationPointRequest( ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetSnapshotUri operation.
		/// </summary>
		public Task<GetSnapshotUriResponse> GetSnapshotUriAsync ( GetSnapshotUriRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetSnapshotUriResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetSnapshotUri",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetSnapshotUri",
				request,
				() => new GetSnapshotUriResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetSnapshotUri operation with the given parameters.
		/// </summary>
		public Task<GetSnapshotUriResponse> GetSnapshotUriAsync ( string ProfileToken, CancellationToken cancellationToken = default )
			=> GetSnapshotUriAsync( new GetSnapshotUriRequest( ProfileToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceModes operation.
		/// </summary>
		public Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync ( GetVideoSourceModesRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetVideoSourceModesResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetVideoSourceModes",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetVideoSourceModes",
				request,
				() => new GetVideoSourceModesResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetVideoSourceModes operation with the given parameters.
		/// </summary>
		public Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync ( string VideoSourceToken, CancellationToken cancellationToken = default )
			=> GetVideoSourceModesAsync( new GetVideoSourceModesRequest( VideoSourceToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetVideoSourceMode operation.
		/// </summary>
		public Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync ( SetVideoSourceModeRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetVideoSourceModeResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetVideoSourceMode",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetVideoSourceMode",
				request,
				() => new SetVideoSourceModeResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetVideoSourceMode operation with the given parameters.
		/// </summary>
		public Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync ( string VideoSourceToken, string VideoSourceModeToken, CancellationToken cancellationToken = default )
			=> SetVideoSourceModeAsync( new SetVideoSourceModeRequest( VideoSourceToken, VideoSourceModeToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetOSDs operation.
		/// </summary>
		public Task<GetOSDsResponse> GetOSDsAsync ( GetOSDsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetOSDsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetOSDs",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetOSDs",
				request,
				() => new GetOSDsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetOSDs operation with the given parameters.
		/// </summary>
		public Task<GetOSDsResponse> GetOSDsAsync ( string OSDToken, string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetOSDsAsync( new GetOSDsRequest( OSDToken, ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetOSDOptions operation.
		/// </summary>
		public Task<GetOSDOptionsResponse> GetOSDOptionsAsync ( GetOSDOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetOSDOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetOSDOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetOSDOptions",
				request,
				() => new GetOSDOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetOSDOptions operation with the given parameters.
		/// </summary>
		public Task<GetOSDOptionsResponse> GetOSDOptionsAsync ( string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetOSDOptionsAsync( new GetOSDOptionsRequest( ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetOSD operation.
		/// </summary>
		public Task<SetOSDResponse> SetOSDAsync ( SetOSDRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetOSDResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetOSD",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetOSD",
				request,
				() => new SetOSDResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetOSD operation with the given parameters.
		/// </summary>
		public Task<SetOSDResponse> SetOSDAsync ( SharpOnvifCommon.Onvif.OSDConfiguration OSD, CancellationToken cancellationToken = default )
			=> SetOSDAsync( new SetOSDRequest( OSD ), cancellationToken );

		/// <summary>
		/// Invokes the CreateOSD operation.
		/// </summary>
		public Task<CreateOSDResponse> CreateOSDAsync ( CreateOSDRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<CreateOSDResponse>(
				"http://www.onvif.org/ver20/media/wsdl/CreateOSD",
				"http://www.onvif.org/ver20/media/wsdl",
				"CreateOSD",
				request,
				() => new CreateOSDResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the CreateOSD operation with the given parameters.
		/// </summary>
		public Task<CreateOSDResponse> CreateOSDAsync ( SharpOnvifCommon.Onvif.OSDConfiguration OSD, CancellationToken cancellationToken = default )
			=> CreateOSDAsync( new CreateOSDRequest( OSD ), cancellationToken );

		/// <summary>
		/// Invokes the DeleteOSD operation.
		/// </summary>
		public Task<DeleteOSDResponse> DeleteOSDAsync ( DeleteOSDRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<DeleteOSDResponse>(
				"http://www.onvif.org/ver20/media/wsdl/DeleteOSD",
				"http://www.onvif.org/ver20/media/wsdl",
				"DeleteOSD",
				request,
				() => new DeleteOSDResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the DeleteOSD operation with the given parameters.
		/// </summary>
		public Task<DeleteOSDResponse> DeleteOSDAsync ( string OSDToken, CancellationToken cancellationToken = default )
			=> DeleteOSDAsync( new DeleteOSDRequest( OSDToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetMasks operation.
		/// </summary>
		public Task<GetMasksResponse> GetMasksAsync ( GetMasksRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMasksResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMasks",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMasks",
				request,
				() => new GetMasksResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMasks operation with the given parameters.
		/// </summary>
		public Task<GetMasksResponse> GetMasksAsync ( string Token, string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetMasksAsync( new GetMasksRequest( Token, ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetMaskOptions operation.
		/// </summary>
		public Task<GetMaskOptionsResponse> GetMaskOptionsAsync ( GetMaskOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMaskOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMaskOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMaskOptions",
				request,
				() => new GetMaskOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMaskOptions operation with the given parameters.
		/// </summary>
		public Task<GetMaskOptionsResponse> GetMaskOptionsAsync ( string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetMaskOptionsAsync( new GetMaskOptionsRequest( ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetMask operation.
		/// </summary>
		public Task<SetMaskResponse> SetMaskAsync ( SetMaskRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetMaskResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetMask",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetMask",
				request,
				() => new SetMaskResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetMask operation with the given parameters.
		/// </summary>
		public Task<SetMaskResponse> SetMaskAsync ( Mask Mask, CancellationToken cancellationToken = default )
			=> SetMaskAsync( new SetMaskRequest( Mask ), cancellationToken );

		/// <summary>
		/// Invokes the CreateMask operation.
		/// </summary>
		public Task<CreateMaskResponse> CreateMaskAsync ( CreateMaskRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<CreateMaskResponse>(
				"http://www.onvif.org/ver20/media/wsdl/CreateMask",
				"http://www.onvif.org/ver20/media/wsdl",
				"CreateMask",
				request,
				() => new CreateMaskResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the CreateMask operation with the given parameters.
		/// </summary>
		public Task<CreateMaskResponse> CreateMaskAsync ( Mask Mask, CancellationToken cancellationToken = default )
			=> CreateMaskAsync( new CreateMaskRequest( Mask ), cancellationToken );

		/// <summary>
		/// Invokes the DeleteMask operation.
		/// </summary>
		public Task<DeleteMaskResponse> DeleteMaskAsync ( DeleteMaskRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<DeleteMaskResponse>(
				"http://www.onvif.org/ver20/media/wsdl/DeleteMask",
				"http://www.onvif.org/ver20/media/wsdl",
				"DeleteMask",
				request,
				() => new DeleteMaskResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the DeleteMask operation with the given parameters.
		/// </summary>
		public Task<DeleteMaskResponse> DeleteMaskAsync ( string Token, CancellationToken cancellationToken = default )
			=> DeleteMaskAsync( new DeleteMaskRequest( Token ), cancellationToken );

		/// <summary>
		/// Invokes the GetWebRTCConfigurations operation.
		/// </summary>
		public Task<GetWebRTCConfigurationsResponse> GetWebRTCConfigurationsAsync ( GetWebRTCConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetWebRTCConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetWebRTCConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetWebRTCConfigurations",
				request,
				() => new GetWebRTCConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetWebRTCConfigurations operation with an empty request.
		/// </summary>
		public Task<GetWebRTCConfigurationsResponse> GetWebRTCConfigurationsAsync ( CancellationToken cancellationToken = default )
			=> GetWebRTCConfigurationsAsync( new GetWebRTCConfigurationsRequest(), cancellationToken );

		/// <summary>
		/// Invokes the SetWebRTCConfigurations operation.
		/// </summary>
		public Task<SetWebRTCConfigurationsResponse> SetWebRTCConfigurationsAsync ( SetWebRTCConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetWebRTCConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetWebRTCConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetWebRTCConfigurations",
				request,
				() => new SetWebRTCConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetWebRTCConfigurations operation with the given parameters.
		/// </summary>
		public Task<SetWebRTCConfigurationsResponse> SetWebRTCConfigurationsAsync ( WebRTCConfiguration[] WebRTCConfiguration, CancellationToken cancellationToken = default )
			=> SetWebRTCConfigurationsAsync( new SetWebRTCConfigurationsRequest( WebRTCConfiguration ), cancellationToken );

		/// <summary>
		/// Invokes the GetAudioClips operation.
		/// </summary>
		public Task<GetAudioClipsResponse> GetAudioClipsAsync ( GetAudioClipsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetAudioClipsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetAudioClips",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetAudioClips",
				request,
				() => new GetAudioClipsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetAudioClips operation with the given parameters.
		/// </summary>
		public Task<GetAudioClipsResponse> GetAudioClipsAsync ( string Token, CancellationToken cancellationToken = default )
			=> GetAudioClipsAsync( new GetAudioClipsRequest( Token ), cancellationToken );

		/// <summary>
		/// Invokes the AddAudioClip operation.
		/// </summary>
		public Task<AddAudioClipResponse> AddAudioClipAsync ( AddAudioClipRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<AddAudioClipResponse>(
				"http://www.onvif.org/ver20/media/wsdl/AddAudioClip",
				"http://www.onvif.org/ver20/media/wsdl",
				"AddAudioClip",
				request,
				() => new AddAudioClipResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the AddAudioClip operation with the given parameters.
		/// </summary>
		public Task<AddAudioClipResponse> AddAudioClipAsync ( string Token, AudioClip Configuration, CancellationToken cancellationToken = default )
			=> AddAudioClipAsync( new AddAudioClipRequest( Token, Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the AddTTSAudioClip operation.
		/// </summary>
		public Task<AddTTSAudioClipResponse> AddTTSAudioClipAsync ( AddTTSAudioClipRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<AddTTSAudioClipResponse>(
				"http://www.onvif.org/ver20/media/wsdl/AddTTSAudioClip",
				"http://www.onvif.org/ver20/media/wsdl",
				"AddTTSAudioClip",
				request,
				() => new AddTTSAudioClipResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the AddTTSAudioClip operation with the given parameters.
		/// </summary>
		public Task<AddTTSAudioClipResponse> AddTTSAudioClipAsync ( string Token, AudioClip Configuration, TTSAudio TTSConfiguration, CancellationToken cancellationToken = default )
			=> AddTTSAudioClipAsync( new AddTTSAudioClipRequest( Token, Configuration, TTSConfiguration ), cancellationToken );

		/// <summary>
		/// Invokes the SetAudioClip operation.
		/// </summary>
		public Task<SetAudioClipResponse> SetAudioClipAsync ( SetAudioClipRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetAudioClipResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetAudioClip",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetAudioClip",
				request,
				() => new SetAudioClipResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetAudioClip operation with the given parameters.
		/// </summary>
		public Task<SetAudioClipResponse> SetAudioClipAsync ( string Token, AudioClip Configuration, CancellationToken cancellationToken = default )
			=> SetAudioClipAsync( new SetAudioClipRequest( Token, Configuration ), cancellationToken );

		/// <summary>
		/// Invokes the DeleteAudioClip operation.
		/// </summary>
		public Task<DeleteAudioClipResponse> DeleteAudioClipAsync ( DeleteAudioClipRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<DeleteAudioClipResponse>(
				"http://www.onvif.org/ver20/media/wsdl/DeleteAudioClip",
				"http://www.onvif.org/ver20/media/wsdl",
				"DeleteAudioClip",
				request,
				() => new DeleteAudioClipResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the DeleteAudioClip operation with the given parameters.
		/// </summary>
		public Task<DeleteAudioClipResponse> DeleteAudioClipAsync ( string Token, CancellationToken cancellationToken = default )
			=> DeleteAudioClipAsync( new DeleteAudioClipRequest( Token ), cancellationToken );

		/// <summary>
		/// Invokes the PlayAudioClip operation.
		/// </summary>
		public Task<PlayAudioClipResponse> PlayAudioClipAsync ( PlayAudioClipRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<PlayAudioClipResponse>(
				"http://www.onvif.org/ver20/media/wsdl/PlayAudioClip",
				"http://www.onvif.org/ver20/media/wsdl",
				"PlayAudioClip",
				request,
				() => new PlayAudioClipResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the PlayAudioClip operation with the given parameters.
		/// </summary>
		public Task<PlayAudioClipResponse> PlayAudioClipAsync ( string Token, string[] AudioOutputToken, bool Play, int RepeatCycles, CancellationToken cancellationToken = default )
			=> PlayAudioClipAsync( new PlayAudioClipRequest( Token, AudioOutputToken, Play, RepeatCycles ), cancellationToken );

		/// <summary>
		/// Invokes the GetPlayingAudioClips operation.
		/// </summary>
		public Task<GetPlayingAudioClipsResponse> GetPlayingAudioClipsAsync ( GetPlayingAudioClipsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetPlayingAudioClipsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetPlayingAudioClips",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetPlayingAudioClips",
				request,
				() => new GetPlayingAudioClipsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetPlayingAudioClips operation with an empty request.
		/// </summary>
		public Task<GetPlayingAudioClipsResponse> GetPlayingAudioClipsAsync ( CancellationToken cancellationToken = default )
			=> GetPlayingAudioClipsAsync( new GetPlayingAudioClipsRequest(), cancellationToken );

		/// <summary>
		/// Invokes the GetMulticastAudioDecoderConfigurations operation.
		/// </summary>
		public Task<GetMulticastAudioDecoderConfigurationsResponse> GetMulticastAudioDecoderConfigurationsAsync ( GetMulticastAudioDecoderConfigurationsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMulticastAudioDecoderConfigurationsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMulticastAudioDecoderConfigurations",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMulticastAudioDecoderConfigurations",
				request,
				() => new GetMulticastAudioDecoderConfigurationsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMulticastAudioDecoderConfigurations operation with the given parameters.
		/// </summary>
		public Task<GetMulticastAudioDecoderConfigurationsResponse> GetMulticastAudioDecoderConfigurationsAsync ( string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetMulticastAudioDecoderConfigurationsAsync( new GetMulticastAudioDecoderConfigurationsRequest( ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the GetMulticastAudioDecoderConfigurationOptions operation.
		/// </summary>
		public Task<GetMulticastAudioDecoderConfigurationOptionsResponse> GetMulticastAudioDecoderConfigurationOptionsAsync ( GetMulticastAudioDecoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<GetMulticastAudioDecoderConfigurationOptionsResponse>(
				"http://www.onvif.org/ver20/media/wsdl/GetMulticastAudioDecoderConfigurationOptions",
				"http://www.onvif.org/ver20/media/wsdl",
				"GetMulticastAudioDecoderConfigurationOptions",
				request,
				() => new GetMulticastAudioDecoderConfigurationOptionsResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the GetMulticastAudioDecoderConfigurationOptions operation with the given parameters.
		/// </summary>
		public Task<GetMulticastAudioDecoderConfigurationOptionsResponse> GetMulticastAudioDecoderConfigurationOptionsAsync ( string ConfigurationToken, CancellationToken cancellationToken = default )
			=> GetMulticastAudioDecoderConfigurationOptionsAsync( new GetMulticastAudioDecoderConfigurationOptionsRequest( ConfigurationToken ), cancellationToken );

		/// <summary>
		/// Invokes the SetMulticastAudioDecoderConfiguration operation.
		/// </summary>
		public Task<SetMulticastAudioDecoderConfigurationResponse> SetMulticastAudioDecoderConfigurationAsync ( SetMulticastAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default )
			=> InvokeAsync<SetMulticastAudioDecoderConfigurationResponse>(
				"http://www.onvif.org/ver20/media/wsdl/SetMulticastAudioDecoderConfiguration",
				"http://www.onvif.org/ver20/media/wsdl",
				"SetMulticastAudioDecoderConfiguration",
				request,
				() => new SetMulticastAudioDecoderConfigurationResponse(),
				cancellationToken );

		/// <summary>
		/// Invokes the SetMulticastAudioDecoderConfiguration operation with the given parameters.
		/// </summary>
		public Task<SetMulticastAudioDecoderConfigurationResponse> SetMulticastAudioDecoderConfigurationAsync ( SharpOnvifCommon.Onvif.MulticastAudioDecoderConfiguration Configuration, CancellationToken cancellationToken = default )
			=> SetMulticastAudioDecoderConfigurationAsync( new SetMulticastAudioDecoderConfigurationRequest( Configuration ), cancellationToken );
	}
}
