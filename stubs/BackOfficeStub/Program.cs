// Stand-in for the back-office server and the fiscal printer: started with
// dotnet run --project stubs/BackOfficeStub -- --urls http://127.0.0.1:5080
BackOfficeStub.StubServer.Build(args).Run();
