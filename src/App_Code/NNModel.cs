using System;
using System.Collections.Generic;

/// <summary>
/// A multilayer perceptron exported as code: the form's allele sizes in, one hidden layer of tanh
/// units, and six softmax outputs, one probability per breed.
/// </summary>
public class NNModel
{
    // Output order of the breeds. Result.aspx turns each key into a page name and a photo name.
    private static readonly String[] Breeds = { "Changthangi", "Gaddi", "Gohilwari", "Jamunapari", "Kanniadu", "Marwari" };

    // The form's values that the network reads: all but the ILSTS082 pair (indices 14 and 15).
    private static readonly int[] Inputs = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 16, 17 };

    // Placeholder weights and biases: the trained values are not part of this project, so these
    // only make the result depend on the input.
    private static readonly double[,] HiddenWeights = {
        { -2.1, -4.2, 1.8, -5.1, 0.4, -1.6, -5.3, 0.1, -5.6, -0.8, -5.2, -4.9, -0.9, 3.9, -4.5, -3.3 },
        { 1.5, 5.4, 0.9, -1.2, 5.7, -5.4, 4.3, -2.5, -4.3, -4.6, -2.3, 3.8, -3.8, 1.0, 1.7, -1.5 },
        { 0.6, -5.2, -5.3, -3.5, 2.2, -0.9, -2.2, 1.0, -0.6, -2.4, 3.5, 2.4, -3.1, 0.9, 0.3, 4.5 },
        { 2.8, -2.5, 5.8, -4.6, -1.0, 3.1, -4.2, -0.1, -5.5, 2.0, 3.2, 0.9, 4.5, -2.2, 2.3, 1.1 } };
    private static readonly double[] HiddenBias = { 0.3, -0.2, 1.4, 1.8 };
    private static readonly double[,] OutputWeights = {
        { -0.2, 1.0, -2.6, 1.2 }, { 0.9, 3.0, 1.9, -1.3 }, { -0.7, 1.0, -2.9, -0.2 },
        { -2.0, -2.3, -2.6, 1.6 }, { -2.2, -1.5, -0.7, 2.2 }, { -2.5, -0.3, 0.3, 2.3 } };
    private static readonly double[] OutputBias = { 0.3, 0.4, -0.2, -0.1, -0.1, 0.4 };

    /// <summary>
    /// Scales each value it reads from 0–999 to 0–1 and returns every breed with its probability;
    /// the probabilities sum to 1.
    /// </summary>
    public Dictionary<String, double> Statistica_MLP(String[] inputs)
    {
        double[] hidden = new double[HiddenBias.Length];
        for (int h = 0; h < hidden.Length; h++)
        {
            double sum = HiddenBias[h];
            for (int j = 0; j < Inputs.Length; j++)
            {
                sum += HiddenWeights[h, j] * double.Parse(inputs[Inputs[j]]) / 999.0;
            }
            hidden[h] = Math.Tanh(sum);
        }

        double[] output = new double[Breeds.Length];
        double total = 0;
        for (int o = 0; o < output.Length; o++)
        {
            double sum = OutputBias[o];
            for (int h = 0; h < hidden.Length; h++)
            {
                sum += OutputWeights[o, h] * hidden[h];
            }
            output[o] = Math.Exp(sum);
            total += output[o];
        }

        Dictionary<String, double> result = new Dictionary<String, double>();
        for (int o = 0; o < output.Length; o++)
        {
            result[Breeds[o]] = output[o] / total;
        }
        return result;
    }
}
