/*
 * Replacement for hpitrn.dll, the printer maker's coder of the driver's feature settings, which
 * can't be had here. Each of the 52 values is written, in order, as the Fibonacci code of
 * value + 3: its Zeckendorf terms from the smallest (1, 2, 3, 5, 8, ...) as '0' or '1', then a
 * closing '1'.
 */
#include <limits.h>
#include <stdlib.h>

#define FEATURE_COUNT 52
#define OFFSET 3
/* Enough Fibonacci terms for every 32-bit value plus the offset. */
#define TERM_COUNT 48

typedef struct
{
    int values[FEATURE_COUNT];
} DriverFeatureValues;

static void fibonacci_terms(long long terms[TERM_COUNT])
{
    terms[0] = 1;
    terms[1] = 2;
    for (int i = 2; i < TERM_COUNT; i++)
        terms[i] = terms[i - 1] + terms[i - 2];
}

char *EncodeFibonacciManaged(DriverFeatureValues feature_values)
{
    char *encoded = malloc(FEATURE_COUNT * (TERM_COUNT + 1) + 1);
    char *out = encoded;
    long long terms[TERM_COUNT];
    fibonacci_terms(terms);
    for (int v = 0; v < FEATURE_COUNT; v++)
    {
        long long number = (long long)feature_values.values[v] + OFFSET;
        int top = 0;
        while (terms[top + 1] <= number)
            top++;
        for (int i = top; i >= 0; i--)
        {
            out[i] = terms[i] <= number ? '1' : '0';
            if (terms[i] <= number)
                number -= terms[i];
        }
        out += top + 1;
        *out++ = '1';
    }
    *out = '\0';
    return encoded;
}

DriverFeatureValues DecodeFibonacciManaged(const char *encoded, int *operation_done)
{
    DriverFeatureValues decoded;
    int count = 0;
    long long number = 0;
    int index = 0;
    char previous = '0';
    long long terms[TERM_COUNT];
    fibonacci_terms(terms);
    *operation_done = 0;
    for (const char *c = encoded; c && *c; c++)
    {
        if ((*c != '0' && *c != '1') || count == FEATURE_COUNT || index == TERM_COUNT)
            break;
        if (*c == '1' && previous == '1')
        {
            if (number - OFFSET > INT_MAX)
                break;
            decoded.values[count++] = (int)(number - OFFSET);
            number = 0;
            index = 0;
            previous = '0';
            if (count == FEATURE_COUNT && c[1] == '\0')
                *operation_done = 1;
            continue;
        }
        if (*c == '1')
            number += terms[index];
        index++;
        previous = *c;
    }
    if (!*operation_done)
        for (int v = 0; v < FEATURE_COUNT; v++)
            decoded.values[v] = -1;
    return decoded;
}
