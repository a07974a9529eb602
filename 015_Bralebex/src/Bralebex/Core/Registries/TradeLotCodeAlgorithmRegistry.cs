/*
 * Keeps a fixed list of the two trade lot code algorithms, built in the constructor, and finds
 * them by key.
 */
using System.Collections.Generic;
using System.Linq;
using Bralebex.Core.Interfaces;
using Bralebex.Core.TradeLotAlgorithms;

namespace Bralebex.Core.Registries;

public class TradeLotCodeAlgorithmRegistry
{
    private readonly List<ITradeLotCodeAlgorithm> _algorithms;

    // Constructor
    public TradeLotCodeAlgorithmRegistry()
    {
        _algorithms = [
            new DraralixLegacyAlgorithm(),
            new DraralixNewAlgorithm()
        ];

    }

    // Retorna um algoritmo específico pelo Key
    public ITradeLotCodeAlgorithm GetByKey(string key)
    {
        // The first match wins, so with duplicate keys the later entry is never returned. An
        // unknown key throws KeyNotFoundException instead of returning null.
        return _algorithms.FirstOrDefault(a => a.Key == key) 
               ?? throw new KeyNotFoundException($"No algorithm found with the key '{key}'.");
    }

    // Retorna todos os algoritmos
    public List<ITradeLotCodeAlgorithm> GetAll()
    {
        // Returns the internal list itself, so a caller that adds or removes items changes what
        // GetByKey finds.
        return _algorithms;
    }
}
