/*
 * Polls a supplied getter and caches the result, firing valueChanged only when the new reading
 * differs under the default equality comparer; getCurrentValue must be set before
 * CheckCurrentValue.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 檢查時讀取目前的值，與上次不同時通知valueChanged
/// </summary>
public class ChangedNotifyValue<T>
{
    public T value;

    public Func<T> getCurrentValue;

    public Action<T> valueChanged;

    public void CheckCurrentValue()
    {
        T _current = getCurrentValue();
        if (EqualityComparer<T>.Default.Equals(_current, value))
            return;

        value = _current;
        if (valueChanged != null)
            valueChanged(_current);
    }
}
