// The data layer's services are shared objects that hold the session of the call in progress, as in
// the program; test classes that reach the database therefore run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
