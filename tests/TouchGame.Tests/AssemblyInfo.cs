[assembly: CollectionBehavior (DisableTestParallelization = true)]
