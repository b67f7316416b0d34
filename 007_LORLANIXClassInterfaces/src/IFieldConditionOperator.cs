/*
 * An operator whose Execute evaluates a supplied field condition to a Boolean.
 */
using System;
using System.Windows;

namespace LORLANIX.ClassInterfaces
{
    public interface IFieldConditionOperator
    {

        Boolean Execute(IFieldCondition condition);
    }
}
