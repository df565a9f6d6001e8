/*
 * Validates an object's public instance properties against the DataAnnotations
 * ValidationAttributes declared on them and reports failures as ErrorInfo records. Initialize
 * reflects over the target's runtime type once and caches, per property name, a compiled getter
 * and the property's attribute array. Validate and CheckProperty read current values through those
 * getters on each call. Validate runs every attribute, collects all failures and initializes on
 * first use, while CheckProperty and Error report nothing until initialization has happened.
 * Attributes implementing IErrorInfo supply the error code and type; others get code 0 and
 * ErrorType.Warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Common.Contracts.DataContracts;

// ReSharper disable once CheckNamespace
namespace Common.Tools
{
    /// <summary>
    /// Class for validation of properties of the instance base on attributes
    /// </summary>
    public class PropertyValidator
    {
        /// <summary>
        /// Compiled getters keyed by property name; they have the same keys as validators because
        /// both are built with the same filter.
        /// </summary>
        private Dictionary<string, Delegate> propertyGetters;
        /// <summary>
        /// Only properties with at least one validation attribute appear here, so properties
        /// without attributes are never checked.
        /// </summary>
        private Dictionary<string, ValidationAttribute[]> validators;

        /// <summary>
        /// Ctor for data validation
        /// </summary>
        /// <param name="instance"></param>
        public PropertyValidator(object instance)
        {
            // Uses the runtime type, so attributes on derived-class properties are found; a null
            // instance throws here.
            TargetType = instance.GetType();
            Target = instance;
        }

        /// <summary>
        /// Target object type
        /// </summary>
        public Type TargetType { get; private set; }

        /// <summary>
        /// Object for validation
        /// </summary>
        public object Target { get; private set; }

        /// <summary>
        /// Inits validator for <see cref="Target"/>
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Method for inintialization of <see cref="PropertyValidator"/> instance
        /// </summary>
        public void Initialize()
        {
            // Calling Initialize again rebuilds both tables from scratch from the current type.
            propertyGetters = TargetType.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Where(p => GetValidations(p).Length != 0)
                .ToDictionary(p => p.Name, p => GetValueGetter(p));

            validators = TargetType.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Where(p => GetValidations(p).Length != 0)
                .ToDictionary(p => p.Name, p => GetValidations(p));

            IsInitialized = true;
        }

        private ValidationAttribute[] GetValidations(System.Reflection.PropertyInfo property)
        {
            // Returns an empty array for a property without validation attributes, which is how
            // Initialize filters those properties out.
            return (ValidationAttribute[])property.GetCustomAttributes(typeof(ValidationAttribute), true);
        }

        private Delegate GetValueGetter(System.Reflection.PropertyInfo property)
        {
            // Builds and compiles i => (object)i.Property; TypeAs boxes value-type results so
            // every getter returns object, and DynamicInvoke(Target) fits the parameter because
            // Target is of TargetType.
            var instance = System.Linq.Expressions.Expression.Parameter(TargetType, "i");
            var convert = System.Linq.Expressions.Expression.TypeAs(System.Linq.Expressions.Expression.Property(instance, property), typeof(object));
            return System.Linq.Expressions.Expression.Lambda(convert, instance).Compile();
        }

      
        /// <summary>
        /// Error for <see cref="Target"/>
        /// </summary>
        public string Error
        {
            get
            {
                // Before initialization this returns an empty string and does not start
                // validation, unlike Validate.
                if (!IsInitialized)
                    return string.Empty;
                // Gives one message per failure separated by newlines, so two failing attributes
                // produce two lines and no failures produce an empty string.
                return string.Join(Environment.NewLine, Validate().Select(e => e.Message));
            }
        }

        /// <summary>
        /// Method to validate <see cref="Target"/>
        /// </summary>
        /// <returns>List of failed validation</returns>
        public List<ErrorInfo> Validate()
        {

            if (!IsInitialized)
            {
                // The first Validate pays the reflection and expression-compilation cost.
                this.Initialize();
            }

            var errors = new List<ErrorInfo>();
            
            foreach (string propertyName in validators.Keys)
            {
                foreach (ValidationAttribute validator in validators[propertyName])
                {
                    // A CustomValidationAttribute calls a user method that may need the context,
                    // so it goes through GetValidationResult with MemberName set.
                    if (validator is CustomValidationAttribute)
                    {
                        // The getter runs once per attribute, so a property with three attributes
                        // is read three times in one Validate call.
                        var res = validator.GetValidationResult(propertyGetters[propertyName].DynamicInvoke(Target), new ValidationContext(Target, null, null) { MemberName = propertyName });
                        // ValidationResult.Success is null, so any non-null result counts as a
                        // failure.
                        if (res != ValidationResult.Success)
                        {
                            errors.Add(new ErrorInfo
                                       {
                                           PropertyName = propertyName,
                                           Message = res.ErrorMessage,
                                           ErrorCode = validator is IErrorInfo ? (validator as IErrorInfo).ErrorCode : 0,
                                           ErrorType = validator is IErrorInfo ? (validator as IErrorInfo).ErrorType : ErrorType.Warning
                                       });
                        }
                    }
                    else
                    {
                        // Other attributes format their own message, using the property name as
                        // the display name.
                        if (!validator.IsValid(propertyGetters[propertyName].DynamicInvoke(Target)))
                            errors.Add(new ErrorInfo
                                       {
                                           PropertyName = propertyName,
                                           Message = validator.FormatErrorMessage(propertyName),
                                           ErrorCode = validator is IErrorInfo ? (validator as IErrorInfo).ErrorCode : 0,
                                           ErrorType = validator is IErrorInfo ? (validator as IErrorInfo).ErrorType : ErrorType.Warning
                                       });
                    }
                }
            }
            // The list is empty when every attribute passes or the target has no validated
            // properties.
            return errors;
        }

        /// <summary>
        /// Verifies the validity of one item.
        /// </summary>
        /// <param name="propertyName">Name of the property to verify.<see cref="ErrorInfo.PropertyName"/></param>
        /// <returns>Not <c>NULL</c> if error, otherwise <c>NULL</c></returns>
        public ErrorInfo CheckProperty(string propertyName)
        {
            // Unlike Validate, this does not initialize, so before Initialize or Validate every
            // property reports no error.
            if (!this.IsInitialized)
                return null;

            // Unknown names and properties without validation attributes both return null.
            if (this.propertyGetters.ContainsKey(propertyName))
            {
                // The value is read once and shared by all attributes of this property.
                object myPropertyValue = this.propertyGetters[propertyName].DynamicInvoke(this.Target);
                // Stops at the first failing attribute in array order, so at most one error is
                // returned even when several attributes fail.
                foreach (ValidationAttribute validator in this.validators[propertyName])
                {
                    if (validator is CustomValidationAttribute)
                    {
                        ValidationResult res = validator.GetValidationResult(myPropertyValue, new ValidationContext(this.Target, null, null) { MemberName = propertyName });
                        if (res != ValidationResult.Success)
                        {
                            return new ErrorInfo
                                   {
                                       PropertyName = propertyName,
                                       Message = res.ErrorMessage,
                                       ErrorCode = validator is IErrorInfo ? (validator as IErrorInfo).ErrorCode : 0,
                                       ErrorType = validator is IErrorInfo ? (validator as IErrorInfo).ErrorType : ErrorType.Warning
                                   };
                        }
                    }
                    else
                    {
                        if (!validator.IsValid(myPropertyValue))
                            return new ErrorInfo
                                   {
                                       PropertyName = propertyName,
                                       Message = validator.FormatErrorMessage(propertyName),
                                       ErrorCode = validator is IErrorInfo ? (validator as IErrorInfo).ErrorCode : 0,
                                       ErrorType = validator is IErrorInfo ? (validator as IErrorInfo).ErrorType : ErrorType.Warning
                                   };
                    }
                }
                return null;
            }
            return null;
        }
    }
}
