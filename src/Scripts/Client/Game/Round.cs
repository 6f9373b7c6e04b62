/*
 * Runs the logic of one hangman round. The phrase is lowercased. Its chars that appear in
 * availableChars are hidden as '_' and tracked in unusedChars, while all other chars are shown
 * from the start. UseChar records each new guess: a hit reveals every occurrence, and a miss
 * counts an error. The round is WON when no hidden chars remain and LOST when errors reach
 * maxErrors, and OnChangedEvent fires after each accepted guess. Start must be called after
 * construction to set the state.
 */
using System.Collections.Generic;
using UnityEngine;

public class Round
{
    public event OnChanged OnChangedEvent;
    public delegate void OnChanged();

    public enum State
    {
        ACTIVE,
        WON,
        LOST
    }

    private const char NOT_FOUND_CHAR = '_';

    private int maxErrors;

    private string phrase;
    private List<char> availableChars;

    private List<char> usedChars;
    private List<char> unusedChars;

    /// <summary>
    /// Builds a new array from the phrase on each access.
    /// </summary>
    public char[] Phrase { get { return phrase.ToCharArray(); } }
    public char[] FoundPhrase { get; private set; }
    public List<char> CorrectChars { get; private set; }
    public List<char> WrongChars { get; private set; }
    public bool HintUsed { get; private set; }
    public int NumErrors { get; private set; }

    public State RoundState{ get; private set;}

    public Round(string phrase, int maxErrors, char[] availableChars)
    {
        // Because the phrase is lowercased, uppercase entries in availableChars can never match.
        this.phrase = phrase.ToLower();
        this.maxErrors = maxErrors;
        this.availableChars = new List<char>(availableChars);

        Prepare();
    }

    private void Prepare()
    {
        usedChars = new List<char>();
        unusedChars = new List<char>();
        CorrectChars = new List<char>();
        WrongChars = new List<char>();
        NumErrors = 0;
        HintUsed = false;
        FoundPhrase = new char[phrase.Length];

        for (int i = 0; i < phrase.Length; i++)
        {
            char c = phrase[i];

            if (availableChars.Contains(c))
            {
                FoundPhrase[i] = NOT_FOUND_CHAR;

                // Holds each distinct hidden char once. For example, "banana" with a–z available
                // gives b, a, n.
                if (!unusedChars.Contains(c))
                    unusedChars.Add(c);
            }
            else
            {
                FoundPhrase[i] = c;
            }
        }
    }

    /// <summary>
    /// A phrase with no guessable chars wins at once, and OnChangedEvent fires from here.
    /// </summary>
    public void Start()
    {
        if (CheckWon())
        {
            RoundState = State.WON;

            if (OnChangedEvent != null)
                OnChangedEvent();
        }
        else
        {
            RoundState = State.ACTIVE;
        }
    }

    public void UseHint()
    {
        if (HintUsed || RoundState != State.ACTIVE)
            return;

        HintUsed = true;

        // While the round is ACTIVE after Start, unusedChars is non-empty, and the int Range
        // excludes its max, so the index is valid. The hint always reveals a correct char and goes
        // through the normal UseChar path.
        char c = unusedChars[Random.Range(0, unusedChars.Count)];
        UseChar(c);
    }

    public void UseChar(char c)
    {
        if (RoundState != State.ACTIVE)
            return;

        // Keys that are not available and repeated guesses are ignored, with no event.
        if (!availableChars.Contains(c) || usedChars.Contains(c))
            return;

        usedChars.Add(c);

        if (unusedChars.Contains(c))
        {
            CorrectChars.Add(c);

            for (int i = 0; i < phrase.Length; i++)
            {
                if (phrase[i] == c)
                    FoundPhrase[i] = c;
            }

            unusedChars.Remove(c);

            if (CheckWon())
                RoundState = State.WON;
        }
        else
        {
            WrongChars.Add(c);

            NumErrors++;
            // Example: with maxErrors 6, the sixth wrong guess sets LOST.
            if (CheckLost())
                RoundState = State.LOST;
        }

        if (OnChangedEvent != null)
            OnChangedEvent();
    }

    private bool CheckWon()
    {
        return unusedChars.Count == 0;
    }

    private bool CheckLost()
    {
        return NumErrors >= maxErrors;
    }
}
