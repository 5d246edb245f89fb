using System;
using System.Collections.Generic;

/// <summary>
/// Simple pool that collects together all objects in the game's data representation
/// and can effectively dispose of all of them at once without too much effort
/// </summary>
public class DataObjectPool
{

  // Resizable array of allocated data
  List<DataObject> allocated;

  // The current number of 'allocated' objects
  int allocatedCount;

  // Index of the next object to be allocated in the Pool
  int allocatedIndex;

  // Creates a new DataObjectPool with an initial number of preallocated objects
  // Use a level's node count as a best case estimate for the pool
  public DataObjectPool(int startingSize = 0)
  {
    // A negative size throws from the List constructor.
    allocatedCount = startingSize;
    allocated = new List<DataObject>(startingSize);

    // Preallocate data objects so none have to be allocated later on during level loading
    for(int i = 0; i < startingSize; ++i)
      allocated.Add(new DataObject());
  }
  
  // Gets a new DataObject from the pool
  public DataObject GetNew()
  {
    // If there are no unallocated objects left in the pool
    if (allocatedIndex == allocatedCount)
    {
      // The count grows together with the list so the two stay equal.
      allocatedCount++;
      allocated.Add(new DataObject()); 
    }

    // Objects below allocatedIndex are handed out; the rest wait for reuse. Example: pool of 3
    // after two calls has index 2, so the third call returns the preallocated slot.
    return allocated[allocatedIndex++];
  }

  // Clears all objects currently allocated from the pool
  public void ReturnAllAllocatedObjects()
  {
    // Only handed-out objects are cleared; spare ones were never used. The list keeps its size, so
    // the pool never shrinks.
    for (int i = allocatedIndex - 1; i >= 0; i--)
    {
      allocated[i].Clear();
    }

    // Reset the index so that the next time the pool is accessed
    // the cleared objects are handed out again
    allocatedIndex = 0;
  }

}
