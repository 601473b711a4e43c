// Windows Forms under Mono is not safe on several threads at once (native heap corruption in the
// test host): the tests, which open forms, run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
