// Stand-in of the AgrarWetter weather service and regional service, reached through the proxy setting:
// runs them alone, e.g. dotnet run --project stubs/Services -- --urls http://127.0.0.1:5080
Services.ServiceHost.Build(args).Run();
