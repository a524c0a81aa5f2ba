/*
 * Tests the dropdown sample's readout and two TextMeshPro input validators, calling them directly
 * without running the engine.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class SampleTests : GameTest
{
    [Fact]
    public void DropdownSampleShowsBothValuesOrAsksForAChoice()
    {
        var sample = Add<DropdownSample>();
        var text = new GameObject("Text").AddComponent<TextMeshProUGUI>();
        var without = new GameObject("Without").AddComponent<TMP_Dropdown>();
        var with = new GameObject("With").AddComponent<TMP_Dropdown>();
        // Set reaches non-public fields by reflection, since Add only fills public fields of its
        // four known types.
        Set(sample, "text", text);
        Set(sample, "dropdownWithoutPlaceholder", without);
        Set(sample, "dropdownWithPlaceholder", with);
        without.value = 1;
        with.value = 2;
        sample.OnButtonClick();
        Assert.Equal("Selected values:\n1 - 2", text.text);
        // A value of -1 leaves the placeholder dropdown with no choice, so the sample writes the
        // error instead of the values.
        with.value = -1;
        sample.OnButtonClick();
        Assert.Equal("Error: Please make a selection", text.text);
    }

    [Fact]
    public void DigitValidatorKeepsDigitsAndRefusesTheRest()
    {
        var validator = new TMP_DigitValidator();
        string text = "12";
        int pos = 2;
        Assert.Equal('3', validator.Validate(ref text, ref pos, '3'));
        // Validate returns the accepted character, or 0 for a refused one, and a refusal leaves
        // text and caret as they were: after '3' and 'a' the text is "123" with the caret at 3.
        Assert.Equal(0, validator.Validate(ref text, ref pos, 'a'));
        Assert.Equal(("123", 3), (text, pos));
    }

    [Fact]
    public void PhoneValidatorFormatsTypedDigits()
    {
        var validator = new TMP_PhoneNumberValidator();
        string text = "";
        int pos = 0;
        foreach (char digit in "555123")
        {
            validator.Validate(ref text, ref pos, digit);
        }
        // The validator inserts the brackets, space and dash itself, so six typed digits give ten
        // characters and the caret ends at 10.
        Assert.Equal(("(555) 123-", 10), (text, pos));
        foreach (char digit in "4567")
        {
            validator.Validate(ref text, ref pos, digit);
        }
        // With all ten digits in place, a typed dash is refused and the text stays at 14
        // characters.
        Assert.Equal(0, validator.Validate(ref text, ref pos, '-'));
        Assert.Equal(("(555) 123-4567", 14), (text, pos));
    }
}
