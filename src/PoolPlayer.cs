/*
 * Keeps one list of reusable instances per prefab in Pool. GetPoolObject returns the first
 * inactive instance for a prefab index, or instantiates a new one when none is free. Returned
 * objects are inactive, so callers activate them, and deactivating an object hands it back to the
 * pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolPlayer : MonoBehaviour {
 
    private int PoolCount;
    public GameObject[] Pool;
    public static PoolPlayer current;
    public List<GameObject>[] _poolPlayer;
    private bool Willgrow = true;
    private void Awake()
    {
        // Set in Awake so other scripts can reach the pool from their Start.
        current = this;
    }
    void Start()
    {
        _poolPlayer = new List<GameObject>[Pool.Length];
        for(int i =0; i< Pool.Length; i++ )
        {
             _poolPlayer[i] = new List<GameObject>();
            for(int n =0; n< PoolCount; n++)
            {

            GameObject obj = (GameObject)Instantiate(Pool[i]);
            obj.transform.position = new Vector3(-100f, 0.0f, 0f);
            // Removing the clone suffix keeps instance names equal to the prefab name.
            obj.name = obj.name.Replace("(Clone)", string.Empty);
            obj.SetActive(false);
            _poolPlayer[i].Add(obj);
            }

        }

    }
    public GameObject GetPoolObject(int index)
    {
        for(int i=0;i<_poolPlayer[index].Count;i++)
        {
            // activeInHierarchy is also false when a parent is inactive, so such an object counts
            // as free.
            if(!_poolPlayer[index][i].activeInHierarchy)
            {
                return _poolPlayer[index][i];
            }
        }
        if(Willgrow)
        {
        // A grown instance keeps the prefab's position, unlike the prebuilt ones moved to x -100.
        GameObject obj = (GameObject)Instantiate(Pool[index]);
        obj.name = obj.name.Replace("(Clone)", string.Empty);
        _poolPlayer[index].Add(obj);
        obj.SetActive(false);
        return obj;
        }
        return null;
    }

    void Update()
    {
       
    }
   
}
