/*
 * Checks Round's guessing rules: key letters are masked as underscores while other characters stay
 * visible, and repeated or unknown keys are ignored. The round is won when all letters are found
 * and lost at the error limit.
 */
using Xunit;

public class RoundTests
{
	private static readonly char[] Keys = "abcdefghijklmnopqrstuvwxyz".ToCharArray();

	[Fact]
	public void HidesOnlyKeyboardLettersIgnoresRepeatedOrUnknownKeysAndIsWonWhenAllAreFound()
	{
		var round = new Round("Big cat!", 3, Keys);
		int changes = 0;
		round.OnChangedEvent += () => changes++;
		round.Start();
		Assert.Equal("___ ___!", new string(round.FoundPhrase));

		round.UseChar('b');
		round.UseChar('b');
		round.UseChar('1');
		Assert.Equal("b__ ___!", new string(round.FoundPhrase));
		Assert.Equal(0, round.NumErrors);
		// Only the first 'b' changed anything, so the event fired once.
		Assert.Equal(1, changes);

		foreach (char c in "igcat")
		{
			round.UseChar(c);
		}
		Assert.Equal(Round.State.WON, round.RoundState);
		Assert.Equal("big cat!", new string(round.FoundPhrase));

		// With no key letters to hide, Start alone wins the round.
		var noLetters = new Round("42!", 3, Keys);
		noLetters.Start();
		Assert.Equal(Round.State.WON, noLetters.RoundState);
	}

	[Fact]
	public void IsLostAtMaxErrorsAndThenIgnoresKeys()
	{
		var round = new Round("ab", 2, Keys);
		round.Start();
		round.UseChar('x');
		Assert.Equal(Round.State.ACTIVE, round.RoundState);
		round.UseChar('y');
		Assert.Equal(Round.State.LOST, round.RoundState);

		// Once the round is lost, keys neither reveal letters nor add wrong guesses.
		round.UseChar('a');
		Assert.Equal("__", new string(round.FoundPhrase));
		Assert.Equal(new[] { 'x', 'y' }, round.WrongChars);
	}

	[Fact]
	public void HintRevealsOneHiddenLetterOnce()
	{
		var round = new Round("aab", 9, Keys);
		round.Start();
		round.UseHint();
		round.UseHint();
		Assert.True(round.HintUsed);
		Assert.Single(round.CorrectChars);
		Assert.Empty(round.WrongChars);
		// The one hint reveals every copy of a letter, as 'a' fills both positions.
		Assert.Contains(new string(round.FoundPhrase), new[] { "aa_", "__b" });
	}
}
