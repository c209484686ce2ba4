/*
 * Declares enums for ad orientation, banner size, month, gender, screen position and mockup style,
 * each with explicit hex values counting up from zero.
 */
using UnityEngine;


public enum AdOrientation
    {
    HORIZONTAL = 0x00,
    VERTICAL   = 0x01,
    };

public enum AdSize
	{
	BANNER         = 0x00,
	IAB_MRECT      = 0x01,
	IAB_BANNER     = 0x02,
	IAB_LEADERBOARD= 0x03,
	SMART_BANNER   = 0x04
	};

/// <summary>
/// Months are zero-based, so JANUARY is 0 and DECEMBER is 11 (0x0B), not the 1 to 12 calendar
/// numbering.
/// </summary>
public enum AdMonth
	{
	JANUARY   = 0x00,
	FEBRUARY  = 0x01,
	MARCH     = 0x02,
	APRIL     = 0x03,
	MAY       = 0x04,
	JUNE      = 0x05,
	JULY      = 0x06,
	AUGUST    = 0x07,
	SEPTEMBER = 0x08,
	OCTOBER   = 0x09,
	NOVEMBER  = 0x0A,
	DECEMBER  = 0x0B
	};

public enum AdGender
	{
	UNKNOWN = 0x00,
	MALE    = 0x01,
	FEMALE  = 0x02
	};

public enum AdVerticalPosition
    {
    CENTER_VERTICAL = 0x00,
    TOP             = 0x01,
    BOTTOM          = 0x02,
    };

public enum AdHorizontalPosition
    {
    CENTER_HORIZONTAL = 0x00,
    LEFT              = 0x01,
    RIGHT             = 0x02,
    };

public enum AdMockupStyle
    {
    DARK  = 0x00,
    LIGHT = 0x01
    };
